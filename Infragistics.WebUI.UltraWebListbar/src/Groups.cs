/*
 * Holds the listbar's groups as an ordered list and links each one back to the collection through
 * Group.owner. Add and Insert set that link before storing the group, and Group.ID derives from
 * the position found by IndexOfGroup. Serialization writes Count, each group under its index and
 * DefaultGroupStyle. The private constructor re-adds the groups, and initialize must then run to
 * restore the listbar owner and each group's item links.
 */
using System;
using System.Runtime.Serialization;
using System.Collections;
using System.Reflection;
using System.Web.UI.WebControls;

namespace Infragistics.WebUI.UltraWebListbar
{
	/// <summary>
	/// Summary description for Groups.
	/// </summary>
	[Serializable ()]
	public class Groups : CollectionBase, ISerializable
	{
		private Style defaultGroupStyle = new Style();

		/// <summary>
		/// Null after deserialization until initialize supplies the listbar.
		/// </summary>
		private UltraWebListbar owner = null;

		public Groups(UltraWebListbar owner)
		{
			this.owner = owner;
		}

		public UltraWebListbar Control
		{
			get
			{
				return this.owner;
			}
		}

		/// <summary>
		/// Runs for List.Insert and List.Add but not for InnerList.Add, which is why Add sets owner
		/// itself.
		/// </summary>
		protected override void OnInsertComplete(int i, Object val)
		{
			((Group)val).owner = this;
		}

		public Group this[int index]
		{
			get 
			{
				// Out-of-range indexes, negative or past Count, return null instead of throwing.
				if (index < this.Count && index >= 0) 
				{
					return (Group) List[index];
				} 
				else 
				{
					return null;
				}
			}
			// this will be a no-op
			set 
			{
			}
		}

		public Group Add(Group group)
		{
			// only adding a null group, return immediately;
			if(group == null) return null;
			group.owner = this;
			InnerList.Add(group);
			return group;
		}

		public Group Insert(int index, Group group)
		{
			// only adding a null group, return immediately;
			if(group == null) return null;
			group.owner = this;
			List.Insert(index,group);
			return group;
		}

		internal Style DefaultGroupStyle
		{
			get
			{
				return this.defaultGroupStyle;
			}
			set
			{
				this.defaultGroupStyle = value;
			}
		}

		public Group Add(string text) 
		{
			Group newGroup = this.Add(new Group(text));
			return newGroup;
		}

		public Group Add(string text, Style style)
		{
			Group newGroup = new Group(text,style);
			return this.Add(newGroup);
		}
		public Group Insert(int index, string text) 
		{
			return this.Insert(index, new Group(text));
		}

		public Group Insert(int index, string text, Style style) 
		{
			Group newGroup = new Group(text,style);
			return this.Insert(index, newGroup);
		}

		public void Remove(Group group)
		{
			List.Remove(group);
		}

		internal int IndexOfGroup(Group group)
		{
			return List.IndexOf(group);
		}

		protected bool ShouldSerializeDefaultGroupStyle() 
		{
			return (this.DefaultGroupStyle != null);
		}
		protected bool ShouldSerializeGroups()
		{
			return true;
		}

		#region ISerializable Members

		void ISerializable.GetObjectData( SerializationInfo info, StreamingContext context )
		{
			info.AssemblyName = "Infragistics.WebUI.UltraWebListbar";

			if (ShouldSerializeGroups())
			{
				info.AddValue("Count", this.Count);
				// With two groups the entries are Count=2, "0" and "1", followed by
				// DefaultGroupStyle.
				for (int i = 0;i < Count; i++) 
				{
					info.AddValue(i.ToString(), this[i]);
				}
			}
			if (ShouldSerializeDefaultGroupStyle())
			{
				info.AddValue("DefaultGroupStyle", DefaultGroupStyle);
			}
		}

		/// <summary>
		/// Special constructor used when deserializing. This function is required because
		/// we are implementing ISerializable
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		private Groups(SerializationInfo info, StreamingContext context) 
		{
			SerializationInfoEnumerator infoEnum = info.GetEnumerator();

			while(infoEnum.MoveNext())
			{
				SerializationEntry entry = infoEnum.Current;
				Type t = entry.ObjectType;
				// Groups are recognised by their entry type rather than their name, so they are
				// appended in the order the enumerator returns them.
				if (t == typeof(Group)) 
				{
					this.Add((Group) entry.Value);
				}
				else
				{
					switch (entry.Name)
					{
						case "DefaultGroupStyle":
							this.DefaultGroupStyle = (Style)entry.Value;
							break;
						case "Count":
							// read to skip over it, since this isn't a Group
							break;
					}
				}
			}
		}
		#endregion
		#region Initialization
		/// <summary>
		/// Sets the listbar first, then walks the groups so each regains its owner and links its
		/// items, completing what deserialization leaves unset.
		/// </summary>
		internal void initialize(UltraWebListbar lb)
		{
			this.owner = lb;
			for (int i = 0;i < InnerList.Count;i++) 
			{
				this[i].owner = this;
				this[i].initialize();
			}
		}
		#endregion
	}
}
