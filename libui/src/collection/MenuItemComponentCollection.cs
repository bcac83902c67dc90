/*
 * Keeps an ordered list of MenuItemComponent objects and raises ComponentAdded or ComponentRemoved
 * after each change made through its own typed methods. Add, AddRange and Insert all report
 * through ComponentAdded, so a listener cannot tell an insert from an append, while Remove reports
 * through ComponentRemoved. Each event fires only after the underlying list call returns, so a
 * call that throws raises nothing.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace lib.ui.collection
{
	/// <summary>
	/// Summary description for MenuItemComponentCollection.
	/// </summary>
	public class MenuItemComponentCollection : CollectionBase
	{
		public MenuItemComponentCollection()
		{
		}

		/// <summary>
		/// Members inherited from CollectionBase, such as Clear and RemoveAt, change the list
		/// without raising either event.
		/// </summary>
		public event MenuItemComponentCollectionEventHandler ComponentAdded;
		public event MenuItemComponentCollectionEventHandler ComponentRemoved;

		protected void OnComponentAdded(MenuItemComponentCollectionEventArgs e) 
		{
			if (this.ComponentAdded != null)
			{
				this.ComponentAdded(this, e);
			}
		}

		protected void OnComponentRemoved(MenuItemComponentCollectionEventArgs e) 
		{
			if (this.ComponentRemoved != null)
			{
				this.ComponentRemoved(this, e);
			}
		}

		public void Remove(MenuItemComponent a_component) 
		{
			List.Remove(a_component);
			this.OnComponentRemoved(new MenuItemComponentCollectionEventArgs(a_component));
		}

		public int Add(MenuItemComponent a_component) 
		{
			int retVal = List.Add(a_component);
			this.OnComponentAdded(new MenuItemComponentCollectionEventArgs(a_component));
			return retVal;
		}

		public void AddRange(MenuItemComponent[] a_components) 
		{
			// Each item is added and announced before the next one, so if one add throws, the
			// earlier items stay in the list with their events already raised.
			foreach (MenuItemComponent item in a_components)
			{
				List.Add(item);
				this.OnComponentAdded(new MenuItemComponentCollectionEventArgs(item));
			}
		}

		public void Insert(int index, MenuItemComponent a_component) 
		{
			List.Insert(index, a_component);
			this.OnComponentAdded(new MenuItemComponentCollectionEventArgs(a_component));
		}
		
		public MenuItemComponent this[int index] 
		{
			get 
			{
				return (MenuItemComponent)(List[index]);
			}
		}
	}


	public delegate void MenuItemComponentCollectionEventHandler(object sender, MenuItemComponentCollectionEventArgs e);


	public class MenuItemComponentCollectionEventArgs : EventArgs 
	{
		public MenuItemComponent component;

		public MenuItemComponentCollectionEventArgs(MenuItemComponent a_component) {
			this.component = a_component;
		}
	}
}
