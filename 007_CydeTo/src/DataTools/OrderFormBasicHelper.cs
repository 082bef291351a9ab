/*
 * Loads customers, script groups and scripts through the shared loaders and turns them into order
 * form data. Groups and scripts become one flat list of ProductNodes. The tree is kept only
 * through ParentId, and group ids are mapped to negative numbers so they stay apart from script
 * ids. The result is stored in a static property and reused until forceLoad.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace CydeTo.DataTools
{
    /// <summary>
    /// 下单表单的基础数据：客户与按分组排成树的产品（方案）
    /// </summary>
    public class OrderFormBasicData
    {
        public List<CustomerData> CustomerList { get; set; }

        /// <summary>
        /// Returns the same list object as CustomerList, unfiltered.
        /// </summary>
        public List<CustomerData> CustomersForOrder
        {
            get { return CustomerList; }
        }

        public List<ProductNode> ProductList { get; set; }

        /// <summary>
        /// 客户可下单的产品；没有客户时为全部
        /// </summary>
        public List<ProductNode> GetProductListByCustomerId(int? customerId)
        {
            // Returns ProductList itself for any customerId, null included.
            return ProductList;
        }
    }

    /// <summary>
    /// 产品树的一个节点：分组的Id为负，方案的Id为方案的id
    /// </summary>
    public class ProductNode
    {
        public int Id { get; set; }
        public int? ParentId { get; set; }
        public string Name { get; set; }
        public string EnglishName { get; set; }
        /// <summary>
        /// Never set by OrderFormBasicHelper, so the nodes it builds all have priority 0.
        /// </summary>
        public int priority { get; set; }
    }

    public class OrderFormBasicHelper
    {
        public static OrderFormBasicData OrderFormBasicItemDatas { get; private set; }

        public event Action OnLoadDataCompleted;
        public event Action<Exception> OnErrorOccurred;

        public async Task LoadData(bool forceLoad)
        {
            try
            {
                // The whole set is built once and reused until forceLoad. Each loader also gets
                // forceLoad, so without it they may serve the items they already hold.
                if (OrderFormBasicItemDatas == null || forceLoad)
                {
                    var factory = DataLoaderFactory.Instance;
                    // The loads run one after another, and groups and scripts must both be loaded
                    // before the list below is built. Any failure stops here and goes to
                    // OnErrorOccurred, leaving the previous data in place.
                    await factory.GetLoader<CustomerData>().Load(forceLoad);
                    await factory.GetLoader<ScriptGroupData>().Load(forceLoad);
                    await factory.GetLoader<ScriptData>().Load(forceLoad);
                    // Group ids map to -id-1, so group 0 becomes -1 and group 5 becomes -6; this
                    // stays clear of script ids as long as those are not negative. A script's
                    // ParentId uses the same mapping, so a script in group 5 has ParentId -6, and
                    // a script with no group has a null ParentId. Groups come first in the list.
                    var products = factory.GetLoader<ScriptGroupData>().Items
                        .Select(g => new ProductNode { Id = -g.id - 1, Name = g.name, EnglishName = g.name })
                        .Concat(factory.GetLoader<ScriptData>().Items
                        .Select(s => new ProductNode { Id = s.id, ParentId = s.group_id.HasValue ? -s.group_id - 1 : null, Name = s.name, EnglishName = s.english }))
                        .ToList();
                    // CustomerList is the loader's own Items list, not a copy.
                    OrderFormBasicItemDatas = new OrderFormBasicData { CustomerList = factory.GetLoader<CustomerData>().Items, ProductList = products };
                }
                OnLoadDataCompleted?.Invoke();
            }
            catch (Exception ex)
            {
                OnErrorOccurred?.Invoke(ex);
            }
        }
    }
}
