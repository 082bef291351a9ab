/*
 * Each method fills a Compiler with named values from one kind of frame part, such as joining
 * pieces, square bars, lock and handle addons, glass and anti-theft frames. It then passes the
 * Compiler to CompileAndOutputMoneyData with the script money data, customer info, count and the
 * frame's Guid to get priced OutitemMoneyData. Group methods read profile details from the first
 * element only and sum lengths over all elements. The two addon methods take per-series prices
 * from DataLoaderFactory loaders and make one item per addon id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Canvas.MyDrawTools;
using CydeTo.DataTools;

namespace Canvas.Extension
{
	public static partial class DesignModelCompileMoneyExtension
	{
		/// <summary>
		/// The length goes under the joining-piece key when the first element is a Couple and under
		/// the corner key otherwise. The other key is set to 0, so the script always sees both.
		/// </summary>
		private static OutitemMoneyData CompilerCoupleMoney(Frame frame, Compiler compiler, ScriptMoneyData mon, IEnumerable<ICoupleObject> couples,int count,
			CustomerData customerInfo,bool isEndUser = false)
		{
			var couple = couples.FirstOrDefault();
			var lengths = couples.Sum(c => c.ActualLength);
			compiler.Produce("连接件类型", (couple is Couple) ? "拼料" : "转角料");
			if (couple is Couple)
			{
				compiler.Produce("连接件长度", lengths);
				compiler.Produce("转角长度", 0);
			}
			else
			{
				compiler.Produce("连接件长度", 0);
				compiler.Produce("转角长度", lengths);
			}
			// Only a Corner gives an angle, and its sign is dropped, so -90 becomes 90. Any other
			// type sends -1.
			compiler.Produce("转角度数", couple is Corner ? Math.Abs(((Corner) couple).CornerAngle) : -1);
			// Without profile data, zero and empty-string values are still produced, so the script
			// gets every key it reads.
			if (couple.ProfileData != null)
			{
				compiler.Produce("连接件宽度", couple.ProfileData.big_face);
				compiler.Produce("连接件单价", couple.ProfileData.price);
				compiler.Produce("连接件名称", couple.ProfileData.name);
				compiler.Produce("连接件编码", couple.ProfileData.code);
			}
			else
			{
				compiler.Produce("连接件宽度", 0);
				compiler.Produce("连接件单价", 0);
				compiler.Produce("连接件名称", "");
				compiler.Produce("连接件编码", "");
			}
			return CompileAndOutputMoneyData(compiler, mon, customerInfo, count, 0, frame.Guid, isEndUser);
		}

		private static OutitemMoneyData CompilerSquareBar(Frame frame, Compiler compiler, ScriptMoneyData mon, IEnumerable<Bar> outItems,int count,
			CustomerData customerInfo,bool isEndUser = false)
		{
			var outItem = outItems.FirstOrDefault();
			var length = outItems.Sum(o => o.ActualLength);
			if (outItem.ProfileData != null)
			{
				// The price comes from the currently loaded profile list, matched by id, and falls
				// back to the price stored on the bar's own profile when no match is found.
				var profiles = DataLoaderFactory.Instance.Profile.Items;
				var pl = profiles.FirstOrDefault(p => p.id == outItem.ProfileData.id);
				compiler.Produce("方管宽度", outItem.ProfileData.big_face);
				compiler.Produce("方管单价", pl != null ? pl.price : outItem.ProfileData.price);
				compiler.Produce("方管名称", outItem.ProfileData.name);
				compiler.Produce("方管编码", outItem.ProfileData.code);
			}
			else
			{
				compiler.Produce("方管宽度", 0);
				compiler.Produce("方管单价", 0);
				compiler.Produce("方管名称", "");
				compiler.Produce("方管编码", "");
			}
			compiler.Produce("方管长度", length);
			return CompileAndOutputMoneyData(compiler, mon, customerInfo, count, 0, frame.Guid, isEndUser);
		}

		//计算五金件
		public static List<OutitemMoneyData> CompileLeafLockAndHandle(Frame frame, ScriptMoneyData mon, List<AddonData> addons,int seriesId, 
			int count,
			CustomerData customerInfo,bool isEndUser=false)
		{
			var oitems = new List<OutitemMoneyData>();
			// A series id of zero or less, or a loader with no items, gives an empty list rather
			// than null.
			if (seriesId <= 0)
			{
				return oitems;
			}
			var laloader = DataLoaderFactory.Instance.GetLoader<CCLeafLockSolutionItem>();
			if (laloader.Items == null)
			{
				return oitems;
			}
			var lalSolutions = laloader.Items.Where(t => t.series_id == seriesId);
			// Addons are grouped by id, so three addons with id 5 give one priced item with a
			// quantity of 3.
			foreach (var addon in addons.GroupBy(p => p.id))
			{
				var lalSolution =
					lalSolutions.FirstOrDefault(t => t.addon_id == addon.Key);
				// Addons with no solution for this series, or with a price of zero or less, add
				// nothing to the result.
				if (lalSolution == null || lalSolution.price <= 0)
				{
					continue;
				}
				// A fresh Compiler for each addon keeps one addon's values from carrying over into
				// the next.
				var compiler = new Compiler();
				compiler.Produce("配件名称", addon.FirstOrDefault().name);
				compiler.Produce("配件单价", lalSolution.price);
				compiler.Produce("配件销售价", lalSolution.sale_price);
				compiler.Produce("配件数量", addon.Count());
				var money = CompileAndOutputMoneyData(compiler, mon, customerInfo, count, 0, frame.Guid, isEndUser);
				if (money != null)
					oitems.Add(money);
			}
			return oitems;
		}

		private static IEnumerable<OutitemMoneyData> CompileGlassTotalMoney(Frame frame, Compiler compiler, ScriptMoneyData mon,
			List<Glass> glasses, int count,
			ScriptInfoData scriptInfoData,
			CustomerData customerInfo,bool isEndUser=false)
		{
			// Panes of 0.01 or less, and panes with no glass chosen (no series yet), are left out. The sum of
			// area times price goes in as the unit price with a quantity of 1, so 1.2 at 80 plus 0.5 at 100 gives 146.
			var sum = glasses.Where(m => m.ActualArea > 0.01 && m.GlassData != null).Sum(m => m.ActualArea*m.GlassData.price);
			compiler.Produce("玻璃单价", sum);
			compiler.Produce("门架数量", 1);
			// Because this is an iterator, nothing is computed until the result is enumerated. The
			// single element may be null.
			yield return CreateGlassOutitemMoneyData(frame, compiler, mon, count, customerInfo, isEndUser);
		}

		private static OutitemMoneyData CreateGlassOutitemMoneyData(Frame frame, Compiler compiler, ScriptMoneyData mon,int count,
			CustomerData customerInfo, bool isEndUser = false)
		{
			var oi = CompileAndOutputMoneyData(compiler, mon, customerInfo, count, 0, frame.Guid, isEndUser);
			// A result whose money is null is turned into null, so callers need only one null
			// check.
			if (oi == null || oi.money == null)
			{
				return null;
			}
			return oi;
		}


		//计算五金件
		public static List<OutitemMoneyData> CompileSashLockAndHandle(Frame frame,Compiler compiler,ScriptMoneyData mon, List<AddonData> addons,
			int seriesId, int count,
			CustomerData customerInfo, bool isEndUser = false)
		{
			var oitems = new List<OutitemMoneyData>();
			if (seriesId <= 0)
			{
				return oitems;
			}
			var laloader = DataLoaderFactory.Instance.GetLoader<CCLockSolutionItem>();
			var loader = DataLoaderFactory.Instance.GetLoader<AddonData>();
			if (laloader.Items == null)
			{
				return oitems;
			}
			var lalSolutions = laloader.Items.Where(t => t.series_id == seriesId);
			foreach (var addon in addons.GroupBy(p => p.id))
			{
				var lalSolution =
					lalSolutions.FirstOrDefault(t => t.addon_id == addon.Key);
				if (lalSolution == null || lalSolution.price <= 0)
				{
					continue;
				}
				// This writes into the caller's compiler, unlike the leaf version, which creates a
				// new Compiler for each addon group.
				compiler.Produce("配件名称", addon.FirstOrDefault().name);
				compiler.Produce("配件单价", lalSolution.price);
				compiler.Produce("配件销售价", lalSolution.sale_price);
				compiler.Produce("配件数量", addon.Count());
				var money = CompileAndOutputMoneyData(compiler, mon, customerInfo, count, 0, frame.Guid, isEndUser);
				if (money != null)
					oitems.Add(money);
			}
			return oitems;
		}

		private static OutitemMoneyData CompileAntiTheftFrameMoney(Frame frame, Compiler compiler, ScriptMoneyData mon, AntiTheftFrame antit,
			int count, CustomerData customerInfo, bool isEndUser = false)
		{
			compiler.Produce("宽度", antit.ActualWidth);
			compiler.Produce("高度", antit.ActualHeight);
			// Width times height is scaled by 0.000001, so 1200 by 1500 gives 1.8, and that value
			// is passed to CalcuArea.
			compiler.Produce("面积", CydeTo.MathUtil.MyMath.CalcuArea(antit.ActualWidth*antit.ActualHeight*0.000001));
			return CompileAndOutputMoneyData(compiler, mon, customerInfo, count, 0, frame.Guid, isEndUser);
		}
	}
}
