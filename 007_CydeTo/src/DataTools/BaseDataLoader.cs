using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace CydeTo.DataTools
{
    /// <summary>
    /// Loads a list of T from the main server once; later loads reuse it unless forced.
    /// A failed load throws and keeps the previous Items.
    /// </summary>
    public abstract class BaseDataLoader<T> : IDataLoader<T>, IDataInitLoader
    {
        private Task _loading;

        public Type Type => typeof(T);

        public List<T> Items { get; protected set; }

        public virtual bool Wait => false;

        public Task LoadAsync()
        {
            return Load(false);
        }

        public Task Load(bool force = false)
        {
            if (Items != null && !force)
                return Task.FromResult(0);
            if (_loading == null || _loading.IsCompleted)
                _loading = LoadAndKeep();
            return _loading;
        }

        private async Task LoadAndKeep()
        {
            var items = await LoadInternal() ?? new List<T>();
            Items = items;
            AfterLoad(items);
        }

        protected abstract Task<List<T>> LoadInternal();

        protected Task<List<T>> LoadInternal(string url)
        {
            return MyHttpClient.GetAsyncData2<List<T>>(url);
        }

        protected virtual void AfterLoad(List<T> items)
        {
        }
    }

    /// <summary>
    /// A loader that GETs its list from one url.
    /// </summary>
    public class DataLoader<T> : BaseDataLoader<T>
    {
        private readonly string _url;

        public DataLoader(string url)
        {
            _url = url;
        }

        protected override Task<List<T>> LoadInternal()
        {
            return LoadInternal(_url);
        }
    }
}
