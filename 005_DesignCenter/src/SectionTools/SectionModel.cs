/*
 * Collects profiles on the active layer. Each profile after the first is shifted right by three
 * times the static width before it is added.
 */
using Canvas;
using Canvas.DrawTools;
using Canvas.MyDrawTools;
using Util;
using DesignData;
using DevExpress.XtraPrinting;
using System.Drawing.Printing;
using DevExpress.XtraPrintingLinks;
using Aluminium;
namespace DesignCenter.SectionTools
{
	public class SectionModel : DataModel
	{
		public SectionModel()
		{
			prev = null;
		}

		#region Properties
		public static int width = 0;
		private Canvas.MyDrawTools.Profile prev = null;
		#endregion Properties


		public void AddProfile(Canvas.MyDrawTools.Profile profile)
		{
			if (profile == null) return;

			// With width at 0 the shift is (0, 0), so profiles overlap.
			if(prev != null) profile.Move(new Canvas.UnitPoint((width * 3), 0));
			AddObject(ActiveLayer, profile);
			// prev only records that a profile has already been added.
			prev = profile;
		}
	}
}
