/*
 * Turns a list of window frames into named values for a Compiler, passing each one through
 * compiler.Produce. The values are counts, lengths in the frames' own units, and areas in square
 * metres (each millimetre product times 0.000001). ProduceWindowVar with order attributes first
 * hands them to compiler.InitOrderAttr, then runs the two-argument overload. ProduceWindowArea
 * sums areas and can raise them to minimums taken from CCScriptAreaData rules, whose min_area
 * expressions are evaluated through compiler.ParseValue. Both overloads that do the work return at
 * once, producing nothing, when ee2RJTFW8 returns true for their argument.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using CydeTo.DataTools;
using Canvas;
using Canvas.MyDrawTools;
using DevExpress.XtraPrinting.Native;
using CydeTo.Extensions;
#endregion

namespace DesignCenter.Helper
{
	/// <summary>
	/// Holds no state of its own; the only shared object is the Compiler passed in, and each result
	/// leaves through Produce.
	/// </summary>
	public static class WindowCompilerHelper
	{
		/// <summary>
		/// Order attributes are set before any window value is produced; a null or empty list skips
		/// InitOrderAttr. Any failure is rethrown as a plain Exception whose message is a looked-up
		/// prefix followed by the inner exception's ToString text, so the original exception type
		/// is not kept.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

		public static void ProduceWindowVar(Compiler compiler, List<Frame> frames, List<DesignAttrData> orderAttrs)
		{
			try
			{
				if (orderAttrs != null && orderAttrs.Count > 0)
					compiler.InitOrderAttr(orderAttrs);
				ProduceWindowVar(compiler, frames);
			}
			catch (Exception ex)
			{
				throw new Exception(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(19596) + ex);
			}
		}

		/// <summary>
		/// Each minimum rule follows one pattern: parse min_area to a double, or throw a formatted
		/// message naming the rule and its expression. When range equals the string from
		/// e8Z2cyNK3(19690), each item is clamped on its own; otherwise only the total is clamped,
		/// and a total within 0.001 of zero gets a minimum of 0. For items of 0.3 and 0.8 with a
		/// minimum of 0.5, per-item mode gives 0.5 + 0.8 = 1.3, total mode leaves 1.1, and an empty
		/// total stays 0.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void ProduceWindowArea(Compiler compiler, List<Frame> frames, List<CCScriptAreaData> minAreaDatas)
		{
			if (e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.ee2RJTFW8(400)) {
				return;
			}
			try
			{
				// A null list acts as empty, so every rule lookup below yields null and no minimum
				// is applied.
				if (minAreaDatas == null)
					minAreaDatas = new List<CCScriptAreaData>();
				// The variable names do not match what each rule clamps. PvcSashHeight clamps
				// frame area, PvcSashWidth clamps leaf windows, PvcSashWidthScreen clamps screen
				// leaves, FrameWidth clamps fixed glass, FrameHeight clamps fixed fly screens,
				// GlassArea clamps casements and ScreenArea clamps sash area.
				CCScriptAreaData minArea_PvcSashHeight = null;
				CCScriptAreaData minArea_PvcSashWidth = null;
				CCScriptAreaData minArea_PvcSashWidthScreen = null;
				CCScriptAreaData minArea_FrameWidth = null;
				CCScriptAreaData minArea_FrameHeight = null;
				CCScriptAreaData minArea_GlassArea = null;
				CCScriptAreaData minArea_ScreenArea = null;


				// Each MinAreaName member is paired with a rule whose name equals the member's
				// string item.Value. Members not listed in the switch are ignored. If several
				// rules share a name, FirstOrDefault takes the first.
				foreach (var item in CydeTo.Extensions.EnumConvertorHelper.ToList(typeof(MinAreaName)))
				{ 
					switch ((MinAreaName)item.Key)
					{

						case MinAreaName.最小扇高: minArea_PvcSashHeight = minAreaDatas.FirstOrDefault(x => x.name == item.Value);
							break;
						case MinAreaName.最小扇宽: minArea_PvcSashWidth = minAreaDatas.FirstOrDefault(x => x.name == item.Value);
							break;
						case MinAreaName.最小纱窗宽: minArea_PvcSashWidthScreen = minAreaDatas.FirstOrDefault(x => x.name == item.Value);
							break;
						case MinAreaName.型材总宽度: minArea_FrameWidth = minAreaDatas.FirstOrDefault(x => x.name == item.Value);
							break;
						case MinAreaName.型材总高度: minArea_FrameHeight = minAreaDatas.FirstOrDefault(x => x.name == item.Value);
							break;
						case MinAreaName.最小玻璃面积: minArea_GlassArea = minAreaDatas.FirstOrDefault(x => x.name == item.Value);
							break;
						case MinAreaName.最小纱窗面积: minArea_ScreenArea= minAreaDatas.FirstOrDefault(x => x.name == item.Value);
							break;
					}
				}

				double sashArea = 0;
				double smallestSashArea = 0;
				double sashScreenLeafAreaIfExist = 0;
				List<Glass> sashGlasses = new List<Glass>();
				// One pass over the frames fills four things through side effects inside the Sum
				// lambdas: the total sash area, smallestSashArea, sashScreenLeafAreaIfExist and
				// the list of named leaf glasses. The sums must therefore run exactly once, in
				// this order, before those variables are read.
				sashArea = frames.Sum(frm => {
					double smallArea = 0;
					double area = frm.SashList.Sum(x => {
						// Two or three leafs count leaf 0 height × leaf 1 width once; four or more
						// add it twice; fewer than two add nothing. For example, 1000 × 600 gives
						// 0.6, or 1.2 when doubled.
						if (x.Leafs.Count < 4 && x.Leafs.Count > 1)
							sashScreenLeafAreaIfExist += x.Leafs[0].ActualHeight * x.Leafs[1].ActualWidth * 0.000001;
						else if (x.Leafs.Count > 1)
							sashScreenLeafAreaIfExist += x.Leafs[0].ActualHeight * x.Leafs[1].ActualWidth * 0.000001*2;
						x.Leafs.ForEach(lf => {
							// Leaf glasses with no GlassData or an empty name are skipped, so the
							// GroupBy on GlassData.name further down never meets a null.
							if (lf.LeafGlass.GlassData == null || string.IsNullOrEmpty(lf.LeafGlass.GlassData.name))
								return;
							sashGlasses.Add(lf.LeafGlass);
						});
						double sa = x.ActualWidth * x.ActualHeight * 0.000001;
						// A value of 0 marks the minimum as unset, so the first sash always sets
						// it.
						if (smallArea == 0 || smallArea > sa)
							smallArea = sa;
						return sa;
					});
					// Only frames with exactly two sashes add their smaller sash. Sashes of 1.2
					// and 0.9 add 0.9, while a frame with three sashes adds nothing.
					if (frm.SashList.Count != 2)
						smallArea = 0;
					smallestSashArea += smallArea;
					return area;
				});
				// The screen-area rule governs the sash totals, not the fly screens produced
				// further down.
				if (minArea_ScreenArea != null)
				{
					double minArea = 0;
					try
					{
						minArea = Convert.ToDouble(compiler.ParseValue(minArea_ScreenArea.min_area, true));
					}
					catch (Exception ex)
					{
						throw new Exception(string.Format(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(19622),
							minArea_ScreenArea.name, minArea_ScreenArea.min_area));
					}
					// Per-item mode recomputes sashArea and smallestSashArea from clamped sash
					// areas. sashScreenLeafAreaIfExist and the collected glasses keep their values
					// from the first pass.
					if (minArea_ScreenArea.range == e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(19690))
					{
						smallestSashArea = 0;
						sashArea = frames.Sum(f => { 
							double smallArea = 0;
							double area = f.SashList.Sum(s => {
								double t = s.ActualWidth* s.ActualHeight * 0.000001;
								t = t >= minArea ? t : minArea;
								if (smallArea == 0 || smallArea > t)
									smallArea = t;
								return t;
							});
							if (f.SashList.Count != 2)
								smallArea = 0;
							smallestSashArea += smallArea;
							return area;
						}
							);
					}
					else
					{
						// A near-zero total means no sashes, so the minimum is dropped and the
						// value stays 0 rather than jumping to the minimum.
						if (MyMath.IsZero(sashArea,0.001))
							minArea = 0;
						sashArea = sashArea >= minArea ? sashArea : minArea;
					}
				}
				// Leaf glasses are totalled by glass name, and each name is formatted into the
				// string from e8Z2cyNK3(34068) to form its value name.
				sashGlasses.GroupBy(g => g.GlassData.name).ForEach(gb => compiler.Produce(string.Format(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(34068), gb.Key), gb.Sum(g => g.ActualHeight * g.ActualWidth * 0.000001)));
				compiler.Produce(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(19698), sashArea);
				compiler.Produce(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(19712), sashScreenLeafAreaIfExist);
				compiler.Produce(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(19732), smallestSashArea);
				// Fly screen area is produced without any minimum rule.
				compiler.Produce(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(19752), frames.Sum(frm => frm.FlyScreenList.Sum(x => x.ActualWidth * x.ActualHeight * 0.000001)));

				double frameArea = 0;
				double frameAreaTotal = 0;
				// Frame area includes each join or couple object as its ActualLength times
				// CoupleWidth.
				frameArea = frames.Sum(x => x.ActualWidth * x.ActualHeight * 0.000001 + x.JoinCoupleObjects.Sum(jco => jco.ActualLength * jco.CoupleWidth * 0.000001));
				if(minArea_PvcSashHeight != null)
				{
					double minArea = 0;
					try
					{
						minArea = Convert.ToDouble(compiler.ParseValue(minArea_PvcSashHeight.min_area, true));
					}
					catch (Exception ex)
					{
						throw new Exception(string.Format(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(19622),
							minArea_PvcSashHeight.name, minArea_PvcSashHeight.min_area));
					}
					// frameAreaTotal keeps this rule's parsed minimum; the fixed fly screen rule
					// below reuses it. It stays 0 when the rule is absent.
					frameAreaTotal = minArea;
					// In per-item mode each frame, together with its couple objects, is clamped
					// separately before summing.
					if (minArea_PvcSashHeight.range == e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(19690))
						frameArea = frames.Sum(x => {
							double a = x.ActualWidth * x.ActualHeight * 0.000001 + x.JoinCoupleObjects.Sum(jco => jco.ActualLength * jco.CoupleWidth * 0.000001);
							return a >= minArea ? a : minArea;
						});
					else
						frameArea = frameArea >= minArea?frameArea:minArea;

				}
				
				// The same frame area is produced under two names.
				compiler.Produce(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(19766), frameArea);
				compiler.Produce(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(19776), frameArea);

				double leafWindowArea = 0;
				double doubleLeafWindowArea = 0;
				leafWindowArea = frames.Sum(f => f.LeafWindowList.Sum(lw => lw.ActualWidth * lw.ActualHeight * 0.000001));
				doubleLeafWindowArea = frames.Sum(frm => frm.DoubleLeafList.Sum(x => x.Leafs.Sum(leaf => leaf.ActualWidth * leaf.ActualHeight * 0.000001)));
				if(minArea_PvcSashWidth != null)
				{
					double minArea = 0;
					try
					{
						minArea = Convert.ToDouble(compiler.ParseValue(minArea_PvcSashWidth.min_area, true));
					}
					catch (Exception ex)
					{
						throw new Exception(string.Format(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(19622),
							minArea_PvcSashWidth.name, minArea_PvcSashWidth.min_area));
					}

					if (minArea_PvcSashWidth.range == e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(19690))
					{
						leafWindowArea = frames.Sum(f => f.LeafWindowList.Sum(lw => {
							double a = lw.ActualWidth * lw.ActualHeight * 0.000001;
							return a >= minArea ? a : minArea;
						}));
						doubleLeafWindowArea = frames.Sum(frm => frm.DoubleLeafList.Sum(x => x.Leafs.Sum(leaf => {
							double a = leaf.ActualWidth * leaf.ActualHeight * 0.000001;
							return a >= minArea ? a : minArea;
						})));
					}
					else
					{
						// Total mode clamps only leafWindowArea; doubleLeafWindowArea keeps its
						// raw sum.
						if (MyMath.IsZero(leafWindowArea, 0.001))
							minArea = 0;
						leafWindowArea = leafWindowArea >= minArea ? leafWindowArea : minArea;
					}

				}
				compiler.Produce(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(19784), leafWindowArea);
				compiler.Produce(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(19796), doubleLeafWindowArea);

				double screenLeafArea = 0;
				double doubleScreenLeafArea = 0;
				double sashScreenLeafArea = 0;
				screenLeafArea = frames.Sum(f => f.LeafScreenList.Sum(ls => ls.ActualWidth * ls.ActualHeight * 0.000001));
				doubleScreenLeafArea = frames.Sum(frm => frm.DoubleScreenLeafList.Sum(x => x.ScreenLeafs.Sum(leaf => leaf.ActualWidth * leaf.ActualHeight * 0.000001)));
				// Screen leaves inside sashes are summed apart from standalone and double screen
				// leaves.
				sashScreenLeafArea = frames.Sum(frm => frm.SashList.Sum(x => x.ScreenLeafs.Sum(leaf => leaf.ActualWidth * leaf.ActualHeight * 0.000001)));
				if(minArea_PvcSashWidthScreen != null)
				{
					double minArea = 0;
					try
					{
						minArea = Convert.ToDouble(compiler.ParseValue(minArea_PvcSashWidthScreen.min_area, true));
					}
					catch (Exception ex)
					{
						throw new Exception(string.Format(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(19622),
							minArea_PvcSashWidthScreen.name, minArea_PvcSashWidthScreen.min_area));
					}

					if (minArea_PvcSashWidthScreen.range == e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(19690)){
						screenLeafArea = frames.Sum(f => f.LeafScreenList.Sum(ls => {
							double a = ls.ActualWidth * ls.ActualHeight * 0.000001;
							return a >= minArea ? a : minArea;
						}));
						doubleScreenLeafArea = frames.Sum(frm => frm.DoubleScreenLeafList.Sum(x => x.ScreenLeafs.Sum(leaf => {
							double a = leaf.ActualWidth * leaf.ActualHeight * 0.000001;
							return a >= minArea ? a : minArea;
						})));
						sashScreenLeafArea = frames.Sum(frm => frm.SashList.Sum(x => x.ScreenLeafs.Sum(leaf => {
							double a = leaf.ActualWidth * leaf.ActualHeight * 0.000001;
							return a >= minArea ? a : minArea;
						})));
					}
					else
					{
						// Total mode clamps only screenLeafArea; the double-leaf and sash screen
						// sums keep their raw values.
						if(MyMath.IsZero(screenLeafArea, 0.001))
							minArea = 0;
						screenLeafArea = screenLeafArea >= minArea?screenLeafArea:minArea;
					}
				}
				compiler.Produce(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(19812), screenLeafArea);
				compiler.Produce(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(19824), doubleScreenLeafArea);
				compiler.Produce(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(19840), sashScreenLeafArea);

				double fixedGlassArea = 0;
				// Fixed glass uses each item's ActualWidth × ActualHeight, unlike the
				// container-bar areas computed later.
				fixedGlassArea = frames.Sum(frm => frm.FixedGlassList.Sum(x => x.ActualWidth * x.ActualHeight * 0.000001));
				if(minArea_FrameWidth != null)
				{
					double minArea = 0;
					try
					{
						minArea = Convert.ToDouble(compiler.ParseValue(minArea_FrameWidth.min_area, true));
					}
					catch (Exception ex)
					{
						throw new Exception(string.Format(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(19622),
							minArea_FrameWidth.name, minArea_FrameWidth.min_area));
					}

					if (minArea_FrameWidth.range == e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(19690)){
						fixedGlassArea = frames.Sum(frm => frm.FixedGlassList.Sum(x => {
							double l = x.ActualWidth * x.ActualHeight * 0.000001;
							return l >= minArea ? l : minArea;
						}));
					}
					else
					{
						if (MyMath.IsZero(fixedGlassArea, 0.001))
							minArea = 0;
						fixedGlassArea = fixedGlassArea >= minArea ? fixedGlassArea : minArea;
					}
				}
				// Glass is grouped per frame, so a glass name that appears in several frames is
				// produced once per frame. Each name is trimmed and given the same suffix string
				// used for the second frame-area name above.
				frames.ForEach(frm => frm.GlassList.Where(g=>g.GlassData!=null&&!string.IsNullOrEmpty(g.GlassData.name)).GroupBy(g => g.GlassData.name).ForEach(gb => compiler.Produce(gb.Key.Trim() + e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(19776), gb.Sum(g => g.ActualWidth * g.ActualHeight * 0.000001))));
				compiler.Produce(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(19856), fixedGlassArea);
				double fixedFlyScreenArea = 0;
				// Fixed fly screen area is measured between the container bars, (top Y − bottom Y)
				// × (right X − left X), and covers fixed glass plus fixed fly screens.
				fixedFlyScreenArea = frames.Sum(frm => frm.FixedGlassList.Sum(x => {
					double l = (x.ContainerTopBar.Y - x.ContainerBottomBar.Y) * (x.ContainerRightBar.X - x.ContainerLeftBar.X) * 0.000001;
					return l;
				}));
				fixedFlyScreenArea += frames.Sum(frm => frm.FixedFlyScreenList.Sum(x => {
					double l = (x.ContainerTopBar.Y - x.ContainerBottomBar.Y) * (x.ContainerRightBar.X - x.ContainerLeftBar.X) * 0.000001;
					return l;
				}));
				if (minArea_FrameHeight != null)
				{
					double minArea = 0;
					try
					{
						minArea = Convert.ToDouble(compiler.ParseValue(minArea_FrameHeight.min_area, true));
					}
					catch (Exception ex)
					{
						throw new Exception(string.Format(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(19622),
							minArea_FrameHeight.name, minArea_FrameHeight.min_area));
					}

					if (minArea_FrameHeight.range == e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(19690))
					{
						fixedFlyScreenArea = frames.Sum(frm => frm.FixedGlassList.Sum(x => {
							double l = (x.ContainerTopBar.Y - x.ContainerBottomBar.Y) * (x.ContainerRightBar.X - x.ContainerLeftBar.X) * 0.000001;
							return l >= minArea ? l : minArea;
						}));
						fixedFlyScreenArea += frames.Sum(frm => frm.FixedFlyScreenList.Sum(x => {
							double l = (x.ContainerTopBar.Y - x.ContainerBottomBar.Y) * (x.ContainerRightBar.X - x.ContainerLeftBar.X) * 0.000001;
							return l >= minArea ? l : minArea;
						}));
					}
					else
					{
						// In total mode, when the fixed area equals the frame area within 0.001,
						// the minimum is raised to at least the frame rule's minimum. For a fixed
						// area of 1.0, a frame area of 1.0, a frame minimum of 1.5 and this rule's
						// minimum of 0.8, the result is 1.5.
						if (MyMath.IsEqual(fixedFlyScreenArea, frameArea, 0.001))
							minArea = minArea < frameAreaTotal ? frameAreaTotal : minArea;
						else if(MyMath.IsZero(fixedFlyScreenArea, 0.001))
							minArea = 0;
						fixedFlyScreenArea = fixedFlyScreenArea >= minArea ? fixedFlyScreenArea : minArea;
					}
				}
				compiler.Produce(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(19868), fixedFlyScreenArea);
				double casementArea = 0;//开窗面积
				// Casement area, like the fixed areas, comes from container-bar spans and includes
				// double leaves.
				casementArea = frames.Sum(frm => frm.CasementList.Sum(x => {
					double l = (x.ContainerTopBar.Y - x.ContainerBottomBar.Y) * (x.ContainerRightBar.X - x.ContainerLeftBar.X) * 0.000001;
					return l;
				}));
				casementArea += frames.Sum(frm => frm.DoubleLeafList.Sum(x => {
					double l = (x.ContainerTopBar.Y - x.ContainerBottomBar.Y) * (x.ContainerRightBar.X - x.ContainerLeftBar.X) * 0.000001;
					return l;
				}));
				if(minArea_GlassArea != null)
				{
					double minArea = 0;
					try
					{
						minArea = Convert.ToDouble(compiler.ParseValue(minArea_GlassArea.min_area, true));
					}
					catch (Exception ex)
					{
						throw new Exception(string.Format(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(19622),
							minArea_GlassArea.name, minArea_GlassArea.min_area));
					}

					if (minArea_GlassArea.range == e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(19690)){
						casementArea = frames.Sum(frm => frm.CasementList.Sum(x => {
							double l = (x.ContainerTopBar.Y - x.ContainerBottomBar.Y) * (x.ContainerRightBar.X - x.ContainerLeftBar.X) * 0.000001;
							return l < minArea ? minArea : l;
						}));
						casementArea += frames.Sum(frm => frm.DoubleLeafList.Sum(x => {
							double l = (x.ContainerTopBar.Y - x.ContainerBottomBar.Y) * (x.ContainerRightBar.X - x.ContainerLeftBar.X) * 0.000001;
							// A double leaf must reach twice the minimum. With a minimum of 0.5, a
							// double leaf of 0.8 counts as 1.0.
							return l < 2* minArea ? 2*minArea : l;
						}));
						// Only in per-item mode is the clamped casement total capped at frameArea,
						// so the minimums never push it past the whole frame.
						casementArea = casementArea >= frameArea ? frameArea : casementArea;
					}
					else
					{
						if(MyMath.IsZero(casementArea, 0.001))
							minArea = 0;
						casementArea = casementArea >= minArea ? casementArea : minArea;
					}
				}
				compiler.Produce(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(19882), casementArea);


				// Shutter objects are gathered through IGrowableDrawObject so their container bars
				// can be read alike. A fixed glass counts when it has a shutter itself, a casement
				// when its leaf glass does, and a double leaf or sash once if any of its leaves
				// does.
				List<IGrowableDrawObject> growObjs = new List<IGrowableDrawObject>();
				frames.ForEach(frm => frm.FixedGlassList.ForEach(gl => { if (gl.HasShutter ) growObjs.Add(gl); }));
				frames.ForEach(frm => frm.CasementList.ForEach(gl => { if (gl.LeafGlass.HasShutter) growObjs.Add(gl); }));
				frames.ForEach(frm => frm.DoubleLeafList.ForEach(gl => { 
					if(gl.Leafs.Any(lf=>lf.LeafGlass.HasShutter))
						growObjs.Add(gl);
					}));

				frames.ForEach(frm => frm.SashList.ForEach(gl => { 
					if (gl.Leafs.Any(lf => lf.LeafGlass.HasShutter))
						growObjs.Add(gl);
				}));
				

				double shutterGlassArea = growObjs.Sum(gl =>
				 {
					 double t = gl.ContainerTopBar.Y;
					 double d = gl.ContainerBottomBar.Y;
					 double l = gl.ContainerLeftBar.X;
					 double r = gl.ContainerRightBar.X;
					 // Area comes from the container-bar span, not from Actual sizes, and no
					 // minimum rule applies.
					 return (t - d) * (r - l) * 0.000001;
				 });
				compiler.Produce(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(19896), shutterGlassArea);
			}
			catch (Exception ex)
			{
				// Any failure, including the formatted minimum-rule errors, is rewrapped with a
				// looked-up prefix followed by the inner exception's text.
				throw new Exception(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(19908) + ex);
			}
		}

		/// <summary>
		/// Unlike the three-argument overload, this method has no try block, so its exceptions
		/// reach the caller unwrapped. A null or empty frame list produces nothing.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void ProduceWindowVar(Compiler compiler, List<Frame> frames)
		{
			if (e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.ee2RJTFW8(404)) {
				return;
			}
			{
				if (frames == null || frames.Count == 0)
					return;
				// Opening style and size values come only from the first leaf window of the first
				// frame that has any. When no frame has one, these five values are not produced.
				Frame First = frames.FirstOrDefault(frm => frm.LeafWindowList.Count > 0);
				Leaf firstLeafWindow = First == null ? null : First.LeafWindowList.First();
				if (firstLeafWindow != null)
				{
					// The value is one of two fixed strings, chosen by whether the opening-way
					// description contains the string from e8Z2cyNK3(19942).
					compiler.Produce(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(19934), CydeTo.Extensions.EnumConvertorHelper.GetDescription(firstLeafWindow.LeafOpenWay).Contains(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(19942)) ? e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(4364) : e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(4746));
					compiler.Produce(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(19948), CydeTo.Extensions.EnumConvertorHelper.GetDxDescription(firstLeafWindow.LeafOpenWay));
					compiler.Produce(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(19960), firstLeafWindow.ActualWidth);
					compiler.Produce(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(19972), firstLeafWindow.ActualHeight);
					compiler.Produce(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(19984), firstLeafWindow.HandleHeight);
				}
				
				compiler.Produce(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(19996), frames.Sum(frame => frame.FlipList.Sum(fp => fp.Bars.Sum(b => b.ActualLength))));
				// Only Corner instances among the join and couple objects add their lengths.
				compiler.Produce(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(20010), frames.Sum(frame => frame.JoinCoupleObjects.OfType<Corner>().Sum(c => c.ActualLength)));
				// Frame perimeter is summed as 2 × (height + width); a 1500 × 1200 frame gives
				// 5400.
				compiler.Produce(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(20022), frames.Sum(frame => 2*(frame.ActualHeight + frame.ActualWidth)));
				compiler.Produce(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(20032), frames.Sum(frame => frame.ActualHeight));
				compiler.Produce(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(20040), frames.Sum(frame => frame.ActualWidth));
				compiler.Produce(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(20048), frames.Sum(frame => frame.BottomBar.ActualLength));
				compiler.Produce(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(20060), frames.Sum(frame => frame.LeftBar.ActualLength));
				// Counts leaves whose handle is not hidden, across every frame's LeafList.
				compiler.Produce(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(20072), frames.Sum(frame => frame.LeafList.Count(o => o.HideHandle == false)));
				compiler.Produce(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(20084), frames.Sum(frame => frame.SashList.Sum(o => o.HookBars.Count(h => h.BarType == BarType.上锁具))));
				compiler.Produce(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(20098), frames.Sum(frame => frame.SashList.Sum(o => o.HookBars.Count(h => h.BarType == BarType.下锁具))));
				// Counts every hook bar on the sashes, not only the two lock types counted just
				// above.
				compiler.Produce(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(20112), frames.Sum(frame => frame.SashList.Sum(o => o.HookBars.Count)));
				compiler.Produce(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(20124), frames.Count);

				// Some counts are produced under more than one name with identical values, such as
				// FixedGlassList.Count here and LeafWindowList.Count further down.
				compiler.Produce(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(20134), frames.Sum(frame => frame.FixedGlassList.Count));
				compiler.Produce(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(20148), frames.Sum(frame => frame.FixedGlassList.Count));
				compiler.Produce(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(20160), frames.Sum(frame => frame.LeafWindowList.Count));
				compiler.Produce(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(20172), frames.Sum(frame => frame.SashList.Count));
				compiler.Produce(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(20186), frames.Sum(frame => frame.LeafWindowList.Count));
				compiler.Produce(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(20196), frames.Sum(frm =>frm.CasementList.Count));
				compiler.Produce(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(20210), frames.Sum(frame =>frame.SashList.Sum(x => x.Leafs.Count)));
				compiler.Produce(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(20226), frames.Sum(frame => frame.LeafWindowList.Count));
				compiler.Produce(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(20238), frames.Sum(frame => frame.LeafScreenList.Count));


				compiler.Produce(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(20250), frames.Sum(frame => frame.FixedGlassList.Sum(gl=>2*(gl.ActualHeight+gl.ActualWidth))));
				compiler.Produce(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(20262), frames.Sum(frame => frame.LeafWindowList.Sum(gl=>2*(gl.ActualHeight+gl.ActualWidth))));
				compiler.Produce(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(20274), frames.Sum(frame => frame.LeafScreenList.Sum(gl=>2*(gl.ActualHeight + gl.ActualWidth))));
				compiler.Produce(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(20286), frames.Sum(frame => frame.GlassList.Sum(gl=>2*(gl.ActualHeight + gl.ActualWidth))));
				compiler.Produce(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(20298), frames.Sum(frame => frame.GlassList.Count));
				// Bead perimeter is approximated from the top and left bars, doubled to stand for
				// all four sides.
				compiler.Produce(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(20310), frames.Sum(frame => frame.FrameBeadList.Sum(o => (o.TopBar.ActualLength + o.LeftBar.ActualLength)*2)));
				compiler.Produce(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(20326), frames.Sum(frame => frame.LeafBeadList.Sum(o => (o.TopBar.ActualLength + o.LeftBar.ActualLength)*2)));
				compiler.Produce(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(20342), frames.Sum(frame => frame.FlyScreenBeadList.Sum(o => o.TopBar.ActualLength * 2)));
				compiler.Produce(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(20360), frames.Sum(frame => frame.FlyScreenBeadList.Sum(o => o.LeftBar.ActualLength * 2)));
				compiler.Produce(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(20378), frames.Sum(frame => frame.FlyScreenBeadList.Sum(o => (o.ActualWidth + o.ActualHeight) * 2)));
				compiler.Produce(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(20394), frames.Sum(frame => frame.SashList.Sum(o => o.ContainerTopBar.Y - o.ContainerBottomBar.Y)));
				// Only frames of type FrameArc contribute arc length and arc count; other frames
				// add nothing.
				compiler.Produce(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(20408), frames.OfType<FrameArc>().ToList().Sum(fa => fa.ArcLength));
				compiler.Produce(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(20420), frames.OfType<FrameArc>().Count());
				// A leaf counts when its opening-way value lies between 9 and 16 inclusive, unless
				// its description contains the string from e8Z2cyNK3(20516). The next line repeats
				// this with the string from e8Z2cyNK3(19942) as the exclusion.
				compiler.Produce(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(20432), frames.Sum(frm => frm.LeafList.Sum(lf => CydeTo.Extensions.EnumConvertorHelper.GetDescription(lf.LeafOpenWay).Contains(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(20516))? 0: ((int)lf.LeafOpenWay >= 9 && (int)lf.LeafOpenWay <= 16) ? 1 : 0)));
				compiler.Produce(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(20450), frames.Sum(frm => frm.LeafList.Sum(lf => CydeTo.Extensions.EnumConvertorHelper.GetDescription(lf.LeafOpenWay).Contains(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(19942)) ? 0 : ((int)lf.LeafOpenWay >= 9 && (int)lf.LeafOpenWay <= 16) ? 1 : 0)));
				// A frame with no leaf windows contributes 0, so the overall minimum is 0 whenever
				// such a frame exists. Min and Max never see an empty sequence here, because
				// frames was checked to be non-empty at the start.
				compiler.Produce(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(20468), frames.Select(frm => frm.LeafWindowList.Count == 0 ? 0 : frm.LeafWindowList.Min(lf => lf.ActualWidth)).Min());
				compiler.Produce(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(20480), frames.Select(frm => frm.LeafWindowList.Count == 0 ? 0 : frm.LeafWindowList.Min(lf => lf.ActualHeight)).Min());
				compiler.Produce(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(20492), frames.Select(frm => frm.LeafWindowList.Count == 0 ? 0 : frm.LeafWindowList.Max(lf => lf.ActualWidth)).Max());
				compiler.Produce(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(20504), frames.Select(frm => frm.LeafWindowList.Count == 0 ? 0 : frm.LeafWindowList.Max(lf => lf.ActualHeight)).Max());
			}
		}

	}
}
