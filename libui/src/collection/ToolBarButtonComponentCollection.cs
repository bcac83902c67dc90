/*
 * Holds an ordered list of ToolBarButtonComponent objects and notifies subscribers whenever its
 * typed methods add or remove one. Add, AddRange and Insert raise ComponentAdded once per
 * component, and Remove raises ComponentRemoved. Each handler runs synchronously, with the
 * collection as sender and the affected component in the event arguments. The notification follows
 * the list change, so a list call that throws raises no event.
 */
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

		public void Remove(ToolBarButtonComponent a_component) 
		{
			// The event below is raised only if this call returns; CollectionBase throws for a
			// component that is not in the list, so no removal is announced for it.
			List.Remove(a_component);
			this.OnComponentRemoved(new ToolBarButtonComponentCollectionEventArgs(a_component));
		}

		public int Add(ToolBarButtonComponent a_component) 
		{
			int retVal = List.Add(a_component);
			this.OnComponentAdded(new ToolBarButtonComponentCollectionEventArgs(a_component));
			return retVal;
		}

		public void AddRange(ToolBarButtonComponent[] a_components) 
		{
			foreach (ToolBarButtonComponent item in a_components)
			{
				List.Add(item);
				this.OnComponentAdded(new ToolBarButtonComponentCollectionEventArgs(item));
			}
		}

		public void Insert(int index, ToolBarButtonComponent a_component) 
		{
			// The index may run from 0 to Count, and a component placed this way is reported
			// through ComponentAdded just like an appended one.
			List.Insert(index, a_component);
			this.OnComponentAdded(new ToolBarButtonComponentCollectionEventArgs(a_component));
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
