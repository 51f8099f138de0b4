namespace Infragistics.WebUI.UltraWebNavigator
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Runtime.Serialization;
	using System.Web.UI;

	/// <summary>
	/// What a tree node and a menu item share: texts, link, classes, style and place in the hierarchy.
	/// </summary>
	[Serializable()]
	public abstract class Leaf
	{
		/// <summary>
		/// Not serialized, so a leaf does not drag its parent collection into the stream. The
		/// OnDeserialized callbacks of Leaf and Leafs restore it.
		/// </summary>
		[NonSerialized]
		internal Leafs ownerCollection = null;
		/// <summary>
		/// Starts as "" so ToString gives "" rather than null until Text is set.
		/// </summary>
		private string text = "";
		private string targetUrl, targetFrame, imageUrl, cssClass, islandClass, hoverClass;
		private Style style = null;

		public string Text { get { return this.text; } set { this.text = value; } }
		public string TargetUrl { get { return this.targetUrl; } set { this.targetUrl = value; } }
		public string TargetFrame { get { return this.targetFrame; } set { this.targetFrame = value; } }
		public string ImageUrl { get { return this.imageUrl; } set { this.imageUrl = value; } }
		public string CssClass { get { return this.cssClass; } set { this.cssClass = value; } }
		public string IslandClass { get { return this.islandClass; } set { this.islandClass = value; } }
		public string HoverClass { get { return this.hoverClass; } set { this.hoverClass = value; } }

		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Style Style { get { return this.style; } set { this.style = value; } }

		/// <summary>The leaf that holds this one, null at the root.</summary>
		[Browsable(false)]
		public Leaf Owner
		{
			// Also null for a leaf in a collection that no leaf owns, such as a root collection.
			get { return this.ownerCollection == null ? null : this.ownerCollection.ownerLeaf; }
		}

		/// <summary>The depth of this leaf: 0 at the root.</summary>
		[Browsable(false)]
		public int Level
		{
			// Walks up through each owner. For example, a root is 0, its child 1 and its
			// grandchild 2.
			get { return this.Owner == null ? 0 : this.Owner.Level + 1; }
		}

		/// <summary>The position of this leaf among its siblings.</summary>
		[Browsable(false)]
		public int Index
		{
			// A linear search. A leaf in no collection reports 0, the same as a first child.
			get { return this.ownerCollection == null ? 0 : this.ownerCollection.IndexOf(this); }
		}

		[Browsable(false)]
		public Leaf FirstLeaf
		{
			get
			{
				Leafs children = this.GetChildren();
				// For Node and Item, GetChildren creates an empty child collection on first use,
				// so reading FirstLeaf can allocate one.
				return (children == null || children.Count == 0) ? null : children.index(0);
			}
		}

		/// <summary>The children of this leaf.</summary>
		public abstract Leafs GetChildren();

		/// <summary>
		/// Restores the non-serialized back link. For Node and Item, calling GetChildren creates an
		/// empty collection when none was serialized.
		/// </summary>
		[OnDeserialized]
		private void OnDeserialized(StreamingContext context)
		{
			if (this.GetChildren() != null)
				this.GetChildren().ownerLeaf = this;
		}

		public override string ToString()
		{
			return this.text;
		}
	}

	/// <summary>
	/// The children of a leaf, or the root leafs of a tree or menu.
	/// </summary>
	[Serializable()]
	public class Leafs : CollectionBase
	{
		[NonSerialized]
		internal Leaf ownerLeaf = null;

		public Leafs()
		{
		}

		public Leaf this[int index]
		{
			get { return this.index(index); }
		}

		public Leaf index(int i)
		{
			// Out of range gives null, never an exception. Next and Previous rely on this.
			return (i >= 0 && i < this.Count) ? (Leaf)this.InnerList[i] : null;
		}

		public Leaf Add(Leaf leaf)
		{
			// InnerList.Add skips CollectionBase's OnInsert hooks, so Add sets the owner itself.
			// OnInsertComplete covers leaves added through IList, such as by the page parser.
			leaf.ownerCollection = this;
			this.InnerList.Add(leaf);
			return leaf;
		}

		internal int IndexOf(Leaf leaf)
		{
			return this.InnerList.IndexOf(leaf);
		}

		/// <summary>The sibling after leaf, or null.</summary>
		public Leaf Next(Leaf leaf)
		{
			// For the last leaf the index becomes Count, so the result is null.
			return this.index(this.IndexOf(leaf) + 1);
		}

		internal Leaf Previous(Leaf leaf)
		{
			int i = this.IndexOf(leaf);
			// The first leaf has no previous sibling and gives null.
			return i > 0 ? this.index(i - 1) : null;
		}

		protected override void OnInsertComplete(int index, object value)
		{
			((Leaf)value).ownerCollection = this;
		}

		// Mono raises this on an empty Nodes before its ISerializable constructor has made its list
		[OnDeserialized]
		private void OnDeserialized(StreamingContext context)
		{
			if (this.InnerList == null)
				return;
			// After deserialization each leaf points back to this collection.
			foreach (Leaf leaf in this.InnerList)
				leaf.ownerCollection = this;
		}
	}

	/// <summary>
	/// A node of the tree.
	/// </summary>
	[Serializable()]
	public class Node : Leaf, IComparable
	{
		private Nodes nodes;
		private object tag;
		private string hiliteClass, dataKey;
		private bool expanded = false;
		private Margin margin = new Margin();
		private Padding padding = new Padding();

		public Node()
		{
		}

		public Node(string text, Style style)
		{
			this.Text = text;
			this.Style = style;
		}

		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Nodes Nodes
		{
			get
			{
				// Created on first read and passed this node.
				if (this.nodes == null)
					this.nodes = new Nodes(this);
				return this.nodes;
			}
		}

		public override Leafs GetChildren()
		{
			return this.Nodes;
		}

		[Browsable(false)]
		public bool HasNodes { get { return this.nodes != null && this.nodes.Count > 0; } }
		public object Tag { get { return this.tag; } set { this.tag = value; } }
		public string HiliteClass { get { return this.hiliteClass; } set { this.hiliteClass = value; } }
		public string DataKey { get { return this.dataKey; } set { this.dataKey = value; } }
		public bool Expanded { get { return this.expanded; } set { this.expanded = value; } }
		public Margin Margin { get { return this.margin; } set { this.margin = value; } }
		public Padding Padding { get { return this.padding; } set { this.padding = value; } }
		[Browsable(false)]
		public bool HasStyle { get { return this.Style != null; } }
		[Browsable(false)]
		public Node Parent { get { return (Node)this.Owner; } }
		[Browsable(false)]
		public Node NextNode { get { return this.ownerCollection == null ? null : (Node)this.ownerCollection.Next(this); } }
		[Browsable(false)]
		public Node PrevNode { get { return this.ownerCollection == null ? null : (Node)this.ownerCollection.Previous(this); } }
		[Browsable(false)]
		public Node FirstNode { get { return (Node)this.FirstLeaf; } }

		/// <summary>Compares by Text, honouring Nodes.SortCaseSensitive.</summary>
		public int CompareTo(object obj)
		{
			// Case-insensitive unless SortCaseSensitive is set. A null Text sorts before any
			// string, and an argument that is not a Node throws InvalidCastException.
			return String.Compare(this.Text, ((Node)obj).Text, !Nodes.SortCaseSensitive);
		}
	}

	/// <summary>
	/// An item of the menu.
	/// </summary>
	[Serializable()]
	public class Item : Leaf
	{
		private Items items;

		public Item()
		{
		}

		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Items Items
		{
			get
			{
				if (this.items == null)
				{
					this.items = new Items();
					// Set so the child items report this item as their Owner.
					this.items.ownerLeaf = this;
				}
				return this.items;
			}
		}

		public override Leafs GetChildren()
		{
			return this.Items;
		}

		[Browsable(false)]
		public Item FirstItem { get { return (Item)this.FirstLeaf; } }
	}

	/// <summary>
	/// The items of a menu, or of a menu item.
	/// </summary>
	[Serializable()]
	public class Items : Leafs
	{
		public Items()
		{
		}

		public new Item this[int index]
		{
			get { return (Item)this.index(index); }
		}
	}

	/// <summary>
	/// The classes, image and data names of one level of a tree or menu.
	/// </summary>
	[Serializable()]
	public class Level
	{
		private string columnName, levelClass, levelHoverClass, levelHiliteClass, levelImage, levelIslandClass, relationName;

		public string ColumnName { get { return this.columnName; } set { this.columnName = value; } }
		public string LevelClass { get { return this.levelClass; } set { this.levelClass = value; } }
		public string LevelHoverClass { get { return this.levelHoverClass; } set { this.levelHoverClass = value; } }
		public string LevelHiliteClass { get { return this.levelHiliteClass; } set { this.levelHiliteClass = value; } }
		public string LevelImage { get { return this.levelImage; } set { this.levelImage = value; } }
		public string LevelIslandClass { get { return this.levelIslandClass; } set { this.levelIslandClass = value; } }
		public string RelationName { get { return this.relationName; } set { this.relationName = value; } }

		/// <summary>True when nothing is set on this level.</summary>
		public bool IsNull()
		{
			// Only nulls count as unset; an empty string counts as set.
			return this.columnName == null && this.levelClass == null && this.levelHoverClass == null && this.levelHiliteClass == null
				&& this.levelImage == null && this.levelIslandClass == null && this.relationName == null;
		}
	}

	/// <summary>
	/// The levels of a tree or menu; asking for a level creates it and those before it.
	/// </summary>
	[Serializable()]
	public class Levels : CollectionBase
	{
		public Level this[int index]
		{
			get
			{
				// Reading grows the list. For example, index 2 on an empty Levels adds three empty
				// levels, so Count changes on a read. A negative index throws.
				while (this.Count <= index)
					this.InnerList.Add(new Level());
				return (Level)this.InnerList[index];
			}
		}

		public void Add(Level level)
		{
			this.InnerList.Add(level);
		}
	}
}
