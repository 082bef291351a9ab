/*
 * Canvas control for the section tools; it passes its owner and data model to the base canvas.
 */
using Canvas;
using Canvas.DrawTools;
using Canvas.MyDrawTools;
using Canvas.Types;
using DesignData;
using DevExpress.XtraNavBar;

namespace DesignCenter.SectionTools
{
	public class SectionCanvas : CanvasCtrl
	{
		public SectionCanvas(ICanvasOwner owner, IModel datamodel) : base(owner, datamodel) { }
	}
}
