// Stand-in for the unit of work of the persistence library (no database here): only the members that the parts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
namespace DevExpress.Xpo {
    public partial class UnitOfWork : IDisposable {
        readonly List<object> objects = new List<object>();
        public void Save(object item) {
            if(!objects.Contains(item)) objects.Add(item);
        }
        public IEnumerable<T> Query<T>() {
            return objects.OfType<T>().ToList();
        }
        public void Delete(IEnumerable items) {
            foreach(object item in items) objects.Remove(item);
        }
        public void CommitChanges() { }
        public void Dispose() { }
    }
}
