/*
 * Holds request arguments for 3D output, where the constructor presets register_id, wincc_path and
 * wincc_url from the shared Config instance, while json_url and save_url stay null until the
 * caller sets them.
 */
namespace Canvas.MyDrawTools.ThreeD.Dto
{
    public class Dim3dArgs
    {
        public Dim3dArgs()
        {
            this.wincc_path = CydeTo.Config.Config.Instance.WinccPath;
            this.wincc_url = CydeTo.Config.Config.Instance.WinccUrl;
            this.register_id = CydeTo.Config.Config.Instance.registerId;
        }

        public int register_id { get; set; }

        public string wincc_path { get; set; }


        public string wincc_url { get; set; }

        public string json_url { get; set; }

        /// <summary>
        /// 保存到web路径
        /// </summary>
        public string save_url { get; set; }
    }
}
