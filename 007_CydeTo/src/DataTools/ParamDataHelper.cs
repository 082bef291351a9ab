using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace CydeTo.DataTools
{
    public class ParamDataHelper
    {
        public event Action OnLoadDataCompleted;

        public List<ParamData> ParamData
        {
            get { return DataLoaderFactory.Instance.GetLoader<ParamData>().Items; }
        }

        /// <summary>
        /// Returns at once, raising OnLoadDataCompleted, when ParamData is non-null and no reload
        /// is forced; otherwise awaits the ParamData loader, then raises it.
        /// </summary>
        public async Task LoadData(bool forceLoad = false)
        {
            if (this.ParamData != null && forceLoad == false)
            {
                // Null check skips the call when nothing has subscribed.
                if (this.OnLoadDataCompleted != null) { this.OnLoadDataCompleted(); }
                return;
            }

            await DataLoaderFactory.Instance.GetLoader<ParamData>().Load(forceLoad);
            if (this.OnLoadDataCompleted != null) { this.OnLoadDataCompleted(); }
        }
    }
}
