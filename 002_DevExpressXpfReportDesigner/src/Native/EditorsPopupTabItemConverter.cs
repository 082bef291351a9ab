/*
 * Turns a sequence of NamedEditor items into an observable collection of DXTabItem objects, one
 * per editor, with the editor control as content, its name as header and the converter parameter
 * as Style. Any other input yields null, and converting back is not supported.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Globalization;
using System.Windows.Data;
using DevExpress.Xpf.Core;
using System.Collections;

namespace DevExpress.Xpf.ReportDesigner.Native {
	public class EditorsPopupTabItemConverter : IValueConverter {
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
			IEnumerable<EditorsPopupViewModel.NamedEditor> editors = value as IEnumerable<EditorsPopupViewModel.NamedEditor>;
			Style style = parameter as Style;
			if(editors == null) {
				return null;
			}
			var tabItems = new ObservableCollection<DXTabItem>();

			foreach(var editor in editors) {
				tabItems.Add(new DXTabItem() { Content = editor.Editor, Header = editor.Name, Style = style });
			}

			return tabItems;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
			throw new NotSupportedException();
		}
	}
 }
