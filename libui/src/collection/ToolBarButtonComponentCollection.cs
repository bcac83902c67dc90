using System;
using System.Collections;
using System.Windows.Forms;

namespace lib.ui.collection
{
	/// <summary>
	/// Summary description for ToolBarButtonComponentCollection.
	/// </summary>
	public class ToolBarButtonComponentCollection : CollectionBase
	{
		public ToolBarButtonComponentCollection()
		{
		}

		public event ToolBarButtonComponentCollectionEventHandler ComponentAdded;
		public event ToolBarButtonComponentCollectionEventHandler ComponentRemoved;

		protected void OnComponentAdded(ToolBarButtonComponentCollectionEventArgs e) 
		{
			if (this.ComponentAdded != null)
			{
				this.ComponentAdded(this, e);
			}
		}

		protected void OnComponentRemoved(ToolBarButtonComponentCollectionEventArgs e) 
		{
			if (this.ComponentRemoved != null)
			{
				this.ComponentRemoved(this, e);
			}
		}

		public void Remove(ToolBarButtonComponent C) 
		{
			List.Remove(C);
			this.OnComponentRemoved(new ToolBarButtonComponentCollectionEventArgs(C));
		}

		public int Add(ToolBarButtonComponent C) 
		{
			int retVal = List.Add(C);
			this.OnComponentAdded(new ToolBarButtonComponentCollectionEventArgs(C));
			return retVal;
		}

		public void AddRange(ToolBarButtonComponent[] C) 
		{
			foreach (ToolBarButtonComponent item in C)
			{
				List.Add(item);
				this.OnComponentAdded(new ToolBarButtonComponentCollectionEventArgs(item));
			}
		}

		public void Insert(int index, ToolBarButtonComponent C) 
		{
			List.Insert(index, C);
			this.OnComponentAdded(new ToolBarButtonComponentCollectionEventArgs(C));
		}
		
		public ToolBarButtonComponent this[int index] 
		{
			get 
			{
				return (ToolBarButtonComponent)(List[index]);
			}
		}
	}


	public delegate void ToolBarButtonComponentCollectionEventHandler(object sender, ToolBarButtonComponentCollectionEventArgs e);


	public class ToolBarButtonComponentCollectionEventArgs : EventArgs 
	{
		public ToolBarButtonComponent component;

		public ToolBarButtonComponentCollectionEventArgs(ToolBarButtonComponent a_component) {
			this.component = a_component;
		}
	}
}
