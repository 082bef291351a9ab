using System;

namespace CommonTools
{
	/// <summary>
	/// Interface used to deal with property pages in a custom way.
	/// </summary>
	public interface IPropertyDialogPage
	{

		/// <summary>
		/// Method called before the TreeListView EditorPane does whatever with the dataObject.
		/// </summary>
		/// <param name="dataObject">a System.Object</param>
		/// <returns>No return value</returns>
		void BeforeDeactivated(object dataObject);
		/// <summary>
		/// Method called before the TreeListView EditorPane does whatever with the dataObject.
		/// </summary>
		/// <param name="dataObject">a System.Object</param>
		/// <returns>No return value</returns>
		void BeforeActivated(object dataObject);
	}
}
