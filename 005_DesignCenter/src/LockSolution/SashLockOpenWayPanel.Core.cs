/*
 * Builds and caches one text picture per open-way key, drawn black on white. The text is the
 * card's header followed by the part of the key after its first underscore.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DesignCenter.LockSolution
{
	public partial class SashLockOpenWayPanel
	{
		private readonly Dictionary<string, Image> openWayPictures = new Dictionary<string, Image>();

		/// <summary>
		/// 开启方式的图没有随程序发布：卡片上是它的名字，扇数和各扇的位置号、轨道号(如 两扇 01_10)
		/// </summary>
		private Image OpenWayPicture(SashLockOpenWayPanel.GroupItem item)
		{
			Image picture;
			if (!this.openWayPictures.TryGetValue(item.OpenWay, out picture))
			{
				// For key "a_01_10" and header "h" the text is "h 01_10"; a key without '_' is
				// used whole, since IndexOf gives -1 and +1 makes 0.
				string name = item.Header + " " + item.OpenWay.Substring(item.OpenWay.IndexOf('_') + 1);
				picture = new Bitmap(TextRenderer.MeasureText(name, this.Font).Width, TextRenderer.MeasureText(name, this.Font).Height);
				using (Graphics g = Graphics.FromImage(picture))
				{
					g.Clear(Color.White);
					TextRenderer.DrawText(g, name, this.Font, Point.Empty, Color.Black);
				}
				this.openWayPictures[item.OpenWay] = picture;
			}
			return picture;
		}
	}
}
