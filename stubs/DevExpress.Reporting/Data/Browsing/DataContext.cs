// Stand-in for the data context of the data-browsing library: only the members that the parts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
namespace DevExpress.Data.Browsing {
    /// <summary>
    /// Reads the fields of a data source: a list source gives its list, a typed list its item
    /// properties, any other list the properties of its item type; a data member is a path of such
    /// fields separated by dots.
    /// </summary>
    public partial class DataContext : IDisposable {
        public PropertyDescriptorCollection GetItemProperties(object dataSource, string dataMember) {
            object list = GetList(dataSource);
            ITypedList typedList = list as ITypedList;
            List<PropertyDescriptor> accessors = new List<PropertyDescriptor>();
            PropertyDescriptorCollection properties = typedList != null ? typedList.GetItemProperties(null) : GetItemProperties(list.GetType());
            foreach(string field in (dataMember ?? string.Empty).Split(new[] { '.' }, StringSplitOptions.RemoveEmptyEntries)) {
                PropertyDescriptor property = properties.Find(field, true);
                if(property == null)
                    return PropertyDescriptorCollection.Empty;
                accessors.Add(property);
                properties = typedList != null ? typedList.GetItemProperties(accessors.ToArray()) : GetItemProperties(property.PropertyType);
            }
            return properties;
        }
        public string GetDataSourceDisplayName(object dataSource, string dataMember) {
            ITypedList typedList = GetList(dataSource) as ITypedList;
            string name = typedList != null ? typedList.GetListName(null) : null;
            if(string.IsNullOrEmpty(name)) name = dataSource.GetType().Name;
            return string.IsNullOrEmpty(dataMember) ? name : name + "." + dataMember;
        }
        static object GetList(object dataSource) {
            IListSource listSource = dataSource as IListSource;
            return listSource != null ? listSource.GetList() : dataSource;
        }
        static PropertyDescriptorCollection GetItemProperties(Type type) {
            if(type == typeof(string) || !typeof(IEnumerable).IsAssignableFrom(type))
                return TypeDescriptor.GetProperties(type);
            Type enumerable = type.IsArray ? null : type.GetInterfaces().Concat(new[] { type }).FirstOrDefault(x => x.IsGenericType && x.GetGenericTypeDefinition() == typeof(IEnumerable<>));
            Type itemType = type.IsArray ? type.GetElementType() : enumerable != null ? enumerable.GetGenericArguments()[0] : typeof(object);
            return TypeDescriptor.GetProperties(itemType);
        }
        public void Dispose() { }
    }
}
