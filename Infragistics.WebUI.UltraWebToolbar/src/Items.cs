using System;
using System.Runtime.Serialization;
using System.Collections;
using System.Reflection;
using System.Web.UI;
using System.Drawing.Design;

namespace Infragistics.WebUI.UltraWebToolbar
{
	/// <summary>
	/// A collection of button items for the toolbar
	/// </summary>
	[Serializable]
	public class Items : System.Collections.CollectionBase, ISerializable
	{
		/// <summary>
		/// Toolbar that TBObject items receive as their Parent.
		/// </summary>
		UltraWebToolbar parent;

		/// <summary>
		/// Initializes a new instance of the <see cref="Items"/> class.
		/// </summary>
		/// <param name="tbar">The parent.</param>
		public Items(UltraWebToolbar tbar)
		{
			this.parent = tbar;
		}

		private Items(SerializationInfo info, StreamingContext context) 
		{
			SerializationEntry entry ;

			
			// Each entry goes through AddDeserialized so TBObjects are re-parented and bare
			// controls are wrapped.
			SerializationInfoEnumerator e = info.GetEnumerator();
			while(e.MoveNext())
			{
				entry = e.Current;
				this.AddDeserialized(entry.Value);
			}

		}
		/// <summary>
		/// Adds the specified toolbar object to the Items collection.
		/// </summary>
		/// <param name="o">The object</param>
		public void Add(TBObject o)
		{
			// Only this overload and Insert(int, TBObject) set Parent. The Control and TBCustom
			// overloads add without touching it.
			o.Parent = parent;
			InnerList.Add(o);
		}

		/// <summary>
		/// Adds the specified custom  object control to the toolbar Items collection.
		/// </summary>
		/// <param name="custom"><see cref="System.Web.UI.Control"/> object.</param>
		public void Add(System.Web.UI.Control custom)
		{
			InnerList.Add(new TBCustom(custom));
		}

		/// <summary>
		/// Adds the specified <see cref="TBCustom"/> custom  object to the Items collection.
		/// </summary>
		/// <param name="custom"><see cref="TBCustom"/> object.</param>
		public void Add(TBCustom custom)
		{
			InnerList.Add(custom);
		}
		
		/// <summary>
		/// Accepts whatever serialization yields: TBObject, TBCustom, or a plain Control, which is
		/// wrapped in a TBCustom.
		/// </summary>
		internal void AddDeserialized(object obj)
		{
			if (obj is TBObject)
			{
				((TBObject)obj).Parent = parent;
				InnerList.Add(obj);				
			}
			if (obj is TBCustom)			
				InnerList.Add(obj);				
			else if (obj is System.Web.UI.Control)
				Add((System.Web.UI.Control)obj);
		}
		/// <summary>
		/// Removes the specified toolbar item
		/// </summary>
		public void Remove(object o)
		{
			InnerList.Remove(o);			
		}

		/// <summary>
		/// Inserts into the Items collection at the specified location.
		/// </summary>
		/// <param name="index">The index.</param>
		/// <param name="o"><see cref="TBObject"/> based object.</param>
		public void Insert(int index, TBObject o)
		{
			o.Parent = parent;
			InnerList.Insert(index, o);
		}
		/// <summary>
		/// Inserts into the Items collection at the specified location.
		/// </summary>
		/// <param name="index">The index.</param>
		/// <param name="o"><see cref="System.Web.UI.Control"/> object.</param>
		
		public void Insert(int index, System.Web.UI.Control o)
		{
			Insert(index, new TBCustom(o));
		}

		/// <summary>
		/// Inserts into the Items collection at the specified location.
		/// </summary>
		/// <param name="index">The index.</param>
		/// <param name="custom"><see cref="TBCustom"/> object.</param>
		public void Insert(int index, TBCustom custom)
		{
			InnerList.Insert(index, custom);
		}
		internal void InsertDeserialized(int index, object c)
		{
			if (c is TBObject || c is TBCustom)
				InnerList.Insert(index, c);
			else if (c is System.Web.UI.Control)
				Insert(index, (System.Web.UI.Control)c);
		}

		/// <summary>
		/// Returns the index of the item.
		/// </summary>
		/// <param name="item">The item.</param>
		/// <returns><see cref="int"/> index.</returns>
		public int Index(object item)
		{			
			return List.IndexOf(item);
		}

		/// <summary>
		/// Gets the object at the specified index.
		/// </summary>
		public object this[int index]
		{
			get{
				
				// An out-of-range index returns null instead of throwing.
				if (index >= this.Count || index < 0)
					return null;
				else
					return List[index];
			}
		}
		/// <summary>
		/// Returns a clone of the Items collection.
		/// </summary>
		public object Clone()
		{
			// The clone keeps the same toolbar. Only the five TBObject types below are copied,
			// each by its own Clone. TBCustom entries are added by reference, so both collections
			// share them.
			Items list = new Items(parent);

			for(int i = 0; i < Count; i++)
			{
				object o = List[i];
				if (o is TBObject)
				{
					if (o is TBarButton)					
						list.Add((TBObject)((TBarButton)o).Clone());
					else if (o is TBButtonGroup)
						list.Add((TBObject)((TBButtonGroup)o).Clone());
					else if (o is TBLabel)
						list.Add((TBObject)((TBLabel)o).Clone());
					else if (o is TBSeparator)
						list.Add((TBObject)((TBSeparator)o).Clone());
					else if (o is TBTextBox)
						list.Add((TBObject)((TBTextBox)o).Clone());
				}							
				else if (o is TBCustom)
					list.Add((TBCustom)o);
			}
			return list;
		}
		#region ShouldSerialize methods
		protected bool ShouldSerializeItems()
		{   
			return true;
		}
		#endregion
		#region Explicit Interface Methods:ISerializable.GetObjectData
		/// <summary>
		///  Sets Serialization binding to this instance
		/// </summary>
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
		
			
			// Items are keyed by index ("0", "1", ...). An empty collection writes no entries.
			info.AssemblyName = "Infragistics.WebUI.UltraWebToolbar";			
			if(ShouldSerializeItems())
			{
				for( int i=0; i<this.Count; i++ )
				{
					info.AddValue(i.ToString(), this[i]);
				}
			}
		}
		#endregion

		/// <summary>
		/// Re-parents items after deserialization or a move, and has each button group re-register
		/// its buttons.
		/// </summary>
		internal void AttachToolbar(UltraWebToolbar parent)
		{
			this.parent = parent;
			for (int i = 0; i < List.Count; i++)
			{
				if (this[i] is TBObject)
					((TBObject)this[i]).Parent = parent;
				// set the Btngroup items
				if (this[i] is TBButtonGroup)
					((TBButtonGroup)this[i]).RegisterButtons();
			}
		}
	}
}
