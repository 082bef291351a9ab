/*
 * Derives the handle sides from an opening way's name. Names containing Fix, NoHandle or None, and
 * also None and InOut, give an empty string. For example, LeftFixRightMove gives nothing, LeftBack
 * gives 右 and UpBack gives 下.
 */
namespace Canvas.MyDrawTools
{
    public static class LeafOpenWayExtension
    {
        /// <summary>
        /// 执手所在的边："左"、"右"、"上"、"下" 组成的串，铰链的对边；固定扇和无执手扇为空串。
        /// 左开扇铰链在左，执手在右；上悬扇执手在下。
        /// </summary>
        public static string GetHandlePositions(this LeafOpenWay openWay)
        {
            var name = openWay.ToString();
            if (openWay == LeafOpenWay.None || name.Contains("Fix") || name.Contains("NoHandle") || name.Contains("None") || openWay == LeafOpenWay.InOut)
                return "";
            // NormalLeft does not start with Left, so it is matched by its full name.
            if (name.StartsWith("Left") || name == "NormalLeft")
                return "右";
            if (name.StartsWith("Right"))
                return "左";
            if (name.StartsWith("Up"))
                return "下";
            if (name.StartsWith("Down"))
                return "上";
            return "";
        }
    }
}
