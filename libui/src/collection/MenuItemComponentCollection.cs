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

		public void Remove(MenuItemComponent C) 
		{
			List.Remove(C);
			this.OnComponentRemoved(new MenuItemComponentCollectionEventArgs(C));
		}

		public int Add(MenuItemComponent C) 
		{
			int retVal = List.Add(C);
			this.OnComponentAdded(new MenuItemComponentCollectionEventArgs(C));
			return retVal;
		}

		public void AddRange(MenuItemComponent[] C) 
		{
			foreach (MenuItemComponent item in C)
			{
				List.Add(item);
				this.OnComponentAdded(new MenuItemComponentCollectionEventArgs(item));
			}
		}

		public void Insert(int index, MenuItemComponent C) 
		{
			List.Insert(index, C);
			this.OnComponentAdded(new MenuItemComponentCollectionEventArgs(C));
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
