using System.Globalization;
using System.Linq;

namespace CydeTo.DataTools
{
    // 推拉、折叠扇排扇时读的型材数据：搭接量、面的内外、与别的型材的插入深度
    public partial class ProfileData
    {
        /// <summary>
        /// 一组 count 扇时相邻两扇的搭接量：overlap 写作 "扇数:搭接量" 以逗号分隔，
        /// 或只有一个数对任何扇数都适用；没有写时取 OverlapD
        /// </summary>
        public double GetOverLap(int count)
        {
            double value;
            if (string.IsNullOrWhiteSpace(overlap))
                return OverlapD;
            if (double.TryParse(overlap, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                return value;
            foreach (var pair in overlap.Split(',', ';').Select(s => s.Split(':')).Where(p => p.Length == 2))
            {
                int n;
                if (int.TryParse(pair[0].Trim(), out n) && n == count && double.TryParse(pair[1].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                    return value;
            }
            return OverlapD;
        }

        /// <summary>
        /// 给每个子项挂上它所链接的型材(linked_profile_id)；force 时已挂上的也重新挂
        /// </summary>
        public void RefreshProfileItem(bool force = false)
        {
            if (cc_profile_item == null) return;
            foreach (var pi in cc_profile_item.Where(p => p.linked_profile_id > 0 && (force || p.LinkProfileData == null)))
            {
                var linked = ProfileDataHelper.ProfileDatas?.FirstOrDefault(p => p.id == pi.linked_profile_id);
                if (linked != null)
                    pi.LinkProfileData = linked.ShallowCopyEntity();
            }
        }
    }

    public partial class ProfileItemData
    {
        public FaceType face_type { get; set; }
    }

    public partial class ProfileRelationData
    {
        /// <summary>
        /// 链接的型材插进这根型材的深度
        /// </summary>
        public double insert_len { get; set; }
    }
}
