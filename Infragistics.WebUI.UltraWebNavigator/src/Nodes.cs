namespace Infragistics.WebUI.UltraWebNavigator
{
	using System;
	using System.Xml.Serialization;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.ComponentModel.Design.Serialization;
	using Infragistics.WebUI.Shared;
	using System.Web.UI;
	using System.Drawing.Design;
	using System.Runtime.Serialization;
	using System.Reflection;
	using System.Collections;
	using System.Security.Permissions;

	/// <summary>
	/// This class holds the collections of Nodes used to provide hierarchical component choices to the designer and to provide the node collections
	/// for each node and to nodes without a parent in the RenderProps class.
	/// </summary>
	/// <seealso cref="RenderProps"/>
	/// <seealso cref="Leafs"/>
	/// <seealso cref="Node"/>
	[Serializable(), PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty)]
	public class Nodes : Leafs, ISerializable
	{
		#region Private Variables

		/// <summary>
		/// Every Sort call sets this. Because it is static, all Nodes collections share one value,
		/// and the last call wins.
		/// </summary>
		internal static bool SortCaseSensitive = false;

		#endregion Private Variables

		#region Constructors
		
		/// <summary>
		/// Base constructor of the Nodes collection for adding Nodes to this class instance.
		/// </summary>
		public Nodes() : base()
		{
		}

		/// <summary>
		/// Constructor of the Nodes collection for adding owner Node to this class instance.
		/// </summary>
		/// <param name="ownerLeaf">The Node that owns this instance of this collection.</param>
		public Nodes(Node ownerLeaf) : base()
		{
			this.ownerLeaf = ownerLeaf;
		}
		#endregion Constructors

		#region Properties

		/// <summary>
		/// Returns the Node that owns this instance of this collection</summary>
		public Node OwnerNode
		{
			get { return (Node)ownerLeaf; }
		}

		/// <summary>
		/// Returns the Node at the specific index for this instance of this collection</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content), LocalizedDescription("LD_Nodes_P_this[int")]
		public new Node this[int index]
		{
			get
			{
				// An out-of-range index returns null instead of throwing. Search relies on this,
				// because this[0] is null for an empty collection.
				if ((index >= this.Count) || (index < 0))
				{
					return null;
				}
				else
				{
					return (Node)this.List[index];
				}
			}
		}
 
		#endregion Properties

		#region Methods

		/// <summary>
		/// Adds a Node instance to this collection.
		/// </summary>
		public Node Add(Node node)
		{
			// Add sets the owner before storing the node. Insert stores the node first and sets
			// the owner after.
			node.ownerCollection = this;
			this.InnerList.Add(node);

			return node;
		}

		/// <summary>
		/// Adds a collection of Node instances to this collection
		/// </summary>
		/// <param name="nodes"></param>
		public void AddRange( Nodes nodes)
		{
			// Each node's ownerCollection becomes this collection. The nodes are still held by the
			// source collection as well.
			foreach (Node node in nodes)
			{
				Add(node);
			}
		}

		/// <summary>
		/// Inserts the specified Node into this collection.
		/// </summary>
		/// <param name="index">The index of insertion</param>
		/// <param name="node">The Node to insert</param>
		/// <returns>The Node that was inserted</returns>
		public Node Insert(int index, Node node)
		{
			// An index equal to Count appends. Any other index outside the list throws from the
			// list.
			List.Insert(index, node);
			node.ownerCollection = this;

			return node;
		}

		/// <summary>
		/// Adds a Node instance with specified text 
		/// </summary>
		/// <param name="text">The text to display for the Node</param>
		public Node Add(string text)
		{
			return Add(text, null);
		}

		/// <summary>
		/// Adds a Node instance with specified text 
		/// </summary>
		/// <param name="text">The text to display for the Node</param>
		/// <param name="style">The Style to set this Node to</param>
		public Node Add(string text, Style style)
		{
			Node node = new Node(text, style);
			return Add(node);
		}

		/// <summary>
		/// Inserts the specified Node with the specified text into this collection.
		/// </summary>
		/// <param name="index">The index of insertion</param>
		/// <param name="text">The Text to display for this Node</param>
		/// <returns>The Node that was inserted</returns>
		public Node Insert(int index, string text)
		{
			return Insert(index, text, null);
		}

		/// <summary>
		/// Inserts the specified Node with the specified text and Style into this collection.
		/// </summary>
		/// <param name="index">The index of insertion</param>
		/// <param name="text">The Text to display for this Node</param>
		/// <param name="style">The Style to set this Node to</param>
		/// <returns>The Node that was inserted</returns>
		public Node Insert(int index, string text, Style style)
		{
			Node node = new Node(text, style);
			return Insert(index, node);
		}

		/// <summary>
		/// Sorts the nodes, and their descendants if specified/
		/// </summary>
		/// <param name="Descendants">If true - descendants will also be sorted.</param>
		public Nodes Sort(bool Descendants, bool CaseSensitive)
		{
			// Recursive calls pass the same flag, so the shared value stays the same for the whole
			// sort.
			SortCaseSensitive = CaseSensitive;

			// The sort runs on a copy, and the collection is refilled from it. For non-string
			// elements both comparers use the elements' own comparison. ArrayList.Sort is not
			// stable, so nodes that compare equal may swap places.
			ArrayList list = new ArrayList(this.List);

			if (CaseSensitive)
				list.Sort(Comparer.Default);
			else
				list.Sort(CaseInsensitiveComparer.Default);

			this.List.Clear();

			foreach (object o in list)
				this.List.Add(o);

			if (Descendants)
			{
				// The recursion goes one call deeper per tree level and reaches every node that
				// has children.
				foreach (Node node in this.List)
				{
					if (node.HasNodes)
						node.Nodes.Sort(Descendants, CaseSensitive);
				}
			}

			return this;
		}

		/// <summary>
		/// Compares the text of two leafs, optionally ignoring case.
		/// </summary>
		/// <param name="leaf">The leaf to compare.</param>
		/// <param name="pivot">The leaf to compare against.</param>
		/// <param name="bCase">True if the comparison is case sensitive.</param>
		/// <returns>The result of comparing the two texts.</returns>
		protected int compare(Leaf leaf, Leaf pivot, bool bCase)
		{
			// Both texts must be non-null. The case-insensitive branch compares culture-dependent
			// upper-case forms.
			if (bCase)
				return leaf.Text.CompareTo(pivot.Text); 
			else
				return leaf.Text.ToUpper().CompareTo(pivot.Text.ToUpper()); 
		}

		/// <summary>
		/// Returns true if the two strings are equal, optionally ignoring case.
		/// </summary>
		/// <param name="str1">The first string.</param>
		/// <param name="str2">The second string.</param>
		/// <param name="CaseSensitive">True if the comparison is case sensitive.</param>
		/// <returns>True if the strings are equal.</returns>
		private bool stringsEqual(string str1, string str2, bool CaseSensitive)
		{
			bool strEqual = false;

			// str1 must be non-null. In the case-insensitive branch str2 must be non-null as well.
			if (CaseSensitive)
				strEqual = (str1.CompareTo(str2) == 0); 
			else
				strEqual = (str1.ToUpper().CompareTo(str2.ToUpper()) == 0); 

			return strEqual;
		}

		/// <summary>
		/// Searches the Nodes collection for the pattern that is passed.
		/// If Text is null, but the Tag is not - the node with the specified
		/// Tag will be returned. 
		/// </summary>
		/// <param name="Text">The Text to search for. Can be null.</param>
		/// <param name="DataTag">And associated data tag.</param>
		/// <param name="StartNode">The node after which to start the search</param>
		/// <param name="CaseSensitive">True if the text comparison is case sensitive.</param>
		/// <returns>Returns the first node that matches the Text/Tag combination. Returns null if there is no match.</returns>
		public Node Search(string Text, object DataTag, Node StartNode, bool CaseSensitive)
		{
			// Only this level is searched, and StartNode itself is skipped, so passing the last
			// match resumes after it. When Text is null, DataTag must be non-null for a non-empty
			// collection.
			Node node = null;

			// find start point
			if (StartNode != null)
				node = (Node)Next(StartNode);
			else
				node = this[0];

			// iterate through nodes 
			while (node != null)
			{
				// no text given - match on the data tag only
				if (Text == null && DataTag.Equals(node.Tag))
				{
					return node;
				}

				// When Text is given it must match. A DataTag, if also given, must match too.
				if (Text != null && stringsEqual(node.Text, Text, CaseSensitive))
				{
					// no data tag given
					if (DataTag == null)
					{
						return node;
					}

					// both are specified
					if (DataTag.Equals(node.Tag))
					{
						return node;
					}
				}

				// don't search subnodes
				node = (Node)Next(node);
			} // while

			// The loop only ends with node null, so a failed search returns null.
			return node;
		}
		
		/// <summary>
		/// Constructor for ISerializable interface
		/// </summary>
		private Nodes(SerializationInfo info, StreamingContext context)
		{
			// Only entries whose runtime type is exactly Node are added, in the order they were
			// stored. The "Count" entry is an int and is skipped.
			foreach (SerializationEntry entry in info)
			{
				if (entry.ObjectType == typeof(Node))
				{
					Node nd = (Node)entry.Value;
					this.Add(nd);
				}
			}
		}

		#region ISerializable Members

		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AssemblyName = "Infragistics.WebUI.UltraWebNavigator";
			// Nodes are stored under the keys "0" to Count-1. "Count" is written alongside them,
			// but the constructor reads only the entries' types.
			info.AddValue("Count", this.Count);

			for (int i = 0; i < this.Count; i++)
			{
				info.AddValue(i.ToString(), this[i]);
			}
		}


		#endregion


		#endregion Methods

	}
}
