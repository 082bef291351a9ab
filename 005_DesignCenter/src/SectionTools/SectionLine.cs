/*
 * A line tool for the section canvas. Its start point is fixed, and mouse moves and the final
 * click snap the end point to 45-degree steps from P1 through HitUtil.OrthoPointD.
 * InitializeFromModel must run first, because it puts both ends on the click point. Hit testing
 * and the bounding rectangle use the same ThresholdWidth, which makes thin lines at least a few
 * pixels wide. The line can be tested for crossings with a bar, or with the bars of each leaf of a
 * sash.
 */
using Canvas;
using Canvas.DrawTools;
using Canvas.MyDrawTools;
using Canvas.Types;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using Util;
using DesignData;

namespace DesignCenter.SectionTools
{
	/// <summary>
	/// A line
	/// with 45-degree snap
	/// </summary>
	public class SectionLine : DrawObjectBase, IDrawObject
	{
		#region Constructors
		public SectionLine()
		{
		}
		#endregion Constructors

		#region IDrawObject Members

		#region Common
		public virtual string Id { get { return ObjectType; } }
		public static string ObjectType { get { return "draw_profileline"; } }
		#endregion Common



		/// <summary>
		/// The point is on the line when it lies within the threshold distance of segment P1–P2.
		/// </summary>
		public bool PointInObject(ICanvas canvas, UnitPoint point)
		{
			float threshold = ThresholdWidth(canvas, Width);
			bool inobj = HitUtil.IsPointInLine(m_p1, m_p2, point, threshold);
			return inobj;
		}

		/// <summary>
		/// With anyPoint, any crossing of the segment with rect is enough; otherwise the whole
		/// threshold-padded bounding rectangle must fit inside rect.
		/// </summary>
		public bool ObjectInRectangle(ICanvas canvas, RectangleF rect, bool anyPoint)
		{
			RectangleF boundrect = GetBoundingRect(canvas);
			if (anyPoint) return HitUtil.LineIntersectWithRect(m_p1, m_p2, rect);
			return rect.Contains(boundrect);
		}

		public bool IsHorizontal()
		{
			// Compares the two Y values through MyMath.IsEqual rather than exact float equality.
			return MyMath.IsEqual(P1.Y, P2.Y);
		}
		public virtual void Draw(ICanvas canvas, RectangleF unitrect)
		{
			// Nothing is drawn while the profile sight setting is off, whatever the selection
			// state.
			if (!SettingsManager.PROFILE_SHOW_SIGHT) return;
			if (Highlighted) canvas.DrawLine(canvas, DrawUtils.SelectedPen, m_p1, m_p2);
			else if (Selected)
			{
				canvas.DrawLine(canvas, DrawUtils.SelectedPen, m_p1, m_p2);
				// Nodes are drawn only for a selected line, and only for endpoints that are not
				// empty.
				if (!m_p1.IsEmpty) DrawUtils.DrawNode(canvas, m_p1);
				if (!m_p2.IsEmpty) DrawUtils.DrawNode(canvas, m_p2);
			}
			else
			{
				Pen pen = DrawUtils.SelectedPen;
				canvas.DrawLine(canvas, pen, m_p1, m_p2);
			}
		}
		public void Move(UnitPoint offset)
		{
			// Both endpoints get the same offset, so the line keeps its length and angle.
			m_p1.X += offset.X; m_p1.Y += offset.Y;
			m_p2.X += offset.X; m_p2.Y += offset.Y;
		}
		#region Mouse & Key Events

		/// <summary>
		/// Snapping in 45-degree steps
		/// </summary>
		/// <param name="canvas"></param>
		/// <param name="point"></param>
		public virtual void OnMouseMove(ICanvas canvas, UnitPoint point)
		{
			//Keep Orthogonal
			point = HitUtil.OrthoPointD(m_p1, point, 45d);
			// P2 follows the cursor, snapped to a 45-degree direction from P1, so the preview is
			// constrained while drawing.
			m_p2 = point;
		}

		#region OnMouseDown, OnMouseUp
		public virtual eDrawObjectMouseDown OnMouseDown(ICanvas canvas, UnitPoint point, ISnapPoint snappoint)
		{
			// The click fixes P2 under the same 45-degree rule as the preview and clears the
			// selection; the return value ends the command.
			Selected = false;

			//Keep Orthogonal
			point = HitUtil.OrthoPointD(m_p1, point, 45d);
			m_p2 = point;

			ShowSectionView(canvas);

			return eDrawObjectMouseDown.FinishCommand_RemoveObject;
		}
		public void OnMouseUp(ICanvas canvas, UnitPoint point, ISnapPoint snappoint) { }
		public virtual void OnKeyDown(ICanvas canvas, KeyEventArgs e) { }
		#endregion OnMouseDown, OnMouseUp
		#endregion Mouse & Key events


		#region snap
		public virtual ISnapPoint SnapPoint(ICanvas canvas, UnitPoint point, List<IDrawObject> otherobjs, Type[] runningsnaptypes, Type usersnaptype)
		{
			// This line offers no snap points.
			return null;
		}
		#endregion

		public INodePoint NodePoint(ICanvas canvas, UnitPoint point)
		{
			// This line offers no node points.
			return null;
		}
		public virtual IDrawObject Clone()
		{

			SectionLine newobj = new SectionLine();
			newobj.Copy(this);
			return newobj;
		}


		#region ThresholdWidth
		protected static float ThresholdWidth(ICanvas canvas, float objectwidth)
		{
			return ThresholdWidth(canvas, objectwidth, ThresholdPixel);
		}
		/// <summary>
		/// Hit threshold in unit coordinates
		/// </summary>
		/// <param name="canvas"></param>
		/// <param name="objectwidth"></param>
		/// <param name="pixelwidth"></param>
		/// <returns></returns>
		public static float ThresholdWidth(ICanvas canvas, float objectwidth, float pixelwidth)
		{
			// Example: objectwidth 4 and a pixel width that converts to 1.5 units give max(2, 1.5)
			// = 2; a zero-width line gets 1.5.
			double unitsize = canvas.ToUnit(pixelwidth);
			double width = Math.Max((double)(objectwidth / 2f), unitsize);
			return (float)width;
		}
		#endregion


		public RectangleF GetBoundingRect(ICanvas canvas)
		{
			// Padded by the same threshold as hit testing, so the rectangle covers the clickable
			// area.
			float width = ThresholdWidth(canvas, Width);
			RectangleF rect = ScreenUtils.GetRect(m_p1, m_p2, width);
			return rect;
		}

		public virtual void Copy(SectionLine acopy)
		{
			// Endpoints, selection and color are copied after the base copy, so Clone gives an
			// equal line.
			base.Copy(acopy);
			this.m_p1 = acopy.m_p1;
			this.m_p2 = acopy.m_p2;

			this.Selected = acopy.Selected;
			this.Color = acopy.Color;
		}

		public override void InitializeFromModel(ICanvas canvas, UnitPoint point, DrawingLayer layer, ISnapPoint snap)
		{
			// Both ends start at the click point, so the line has zero length until the mouse
			// moves.
			P1 = P2 = point;
			Width = layer.Width;
			Color = Color.Blue;
			Selected = true;
		}


		#endregion IDrawObject Members
		#region Properties


		public UnitPoint RepeatStartingPoint { get { return m_p2; } }

		public UnitPoint P1
		{
			get { return m_p1; }
			set { m_p1 = value; }
		}
		public UnitPoint P2
		{
			get { return m_p2; }
			set { m_p2 = value; }
		}
		#endregion
		protected UnitPoint m_p1;
		protected UnitPoint m_p2;


		#region Static
		public static string MenuName = @"Profile Line |平面徒手";
		/// <summary>
		/// Minimum hit distance in pixels; ThresholdWidth turns it into units.
		/// </summary>
		private static int ThresholdPixel = 6;  // threshold pixel size for any width property

		public string GetInfoAsString()
		{
			return string.Format("{0} -> {1}", P1.PosAsString(), P2.PosAsString());
		}

		private void ShowSectionView(ICanvas canvas)
		{
		}

		public bool IsIntersect(Bar bar)
		{
			return Canvas.HitUtil.LinesIntersect(this.P1, this.P2, bar.P1, bar.P2);
		}

		public bool IsIntersect(Canvas.MyDrawTools.Sash sash)
		{
			// A sash with no leaves, or a null leaf list, never intersects.
			if (sash.Leafs == null || sash.Leafs.Count ==0) return false;
			if(sash.Leafs.Any(LeafIntersects))
			{
				return true;
			}
			return false;
		}
		private bool LeafIntersects(LeafWindow leaf)
		{
			// True when the line crosses any bar of the leaf, tested segment against segment
			// through IsIntersect(Bar).
			return leaf.Bars.Any(IsIntersect);
		}

		#endregion Static
	}

}
