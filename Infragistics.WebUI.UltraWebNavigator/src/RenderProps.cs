namespace Infragistics.WebUI.UltraWebNavigator
{
	using System.Runtime.Serialization;
	using System;
	using System.Collections;
	using System.Web;
	using System.Web.UI;
	using System.Xml.Serialization;
	using System.ComponentModel.Design;
	using System.ComponentModel.Design.Serialization;
	using Infragistics.WebUI.Shared;
	using System.Drawing.Design;

	/// <summary>
	/// This class holds all of the render properties used in the UltraWebTree and the UltraWebMenu.
	/// </summary>
	[Serializable()]
	public class RenderProps : ISerializable
	{
		//---------------------------- private members ----------------------------
		
		private const int		DEFAULT_INDENTATION = 20;
		private const string	DEFAULT_CSS_CLASS	= "";

		private string			cssClass;
		private string			collapseImage;
		private string			expandImage;
		private Levels			levels = null;
		private string			hiliteClass;
		private string			hoverClass;
		private string			defaultItemClass;
		private string			defaultImage;
		private string			defaultIslandClass;
		private string			left = null;
		private string			top = null;
		private string			position = "";
		private string			name = null;
		private string			uniqueID = null;
		private int				scrollTop = 0;
		/// <summary>
		/// These defaults are mirrored in the ShouldSerialize checks. Changing one without the
		/// other lets a value equal to the old default come back as the new one after a round trip.
		/// </summary>
		private int				cellPadding = 2;
		private int				cellSpacing = 0;

		//---------------------------- internal members ----------------------------
		
		internal string			selectedNodePath = null;
		internal bool			stateFlag = false;
		private bool			enabled = true;
		private bool			designMode = false;
		private int				indentation = DEFAULT_INDENTATION;
		private bool			expandable = true;
		internal Leafs			leafs = null;
		private string			browser = "IE5";
		internal Styles			styles		= null;
		internal ProjectProps	projectProps = null;
		internal Style			style;

		//---------------------------- public members ----------------------------
		
		public TreeRenderProps	TreeProps = new TreeRenderProps();
		public MenuRenderProps	MenuProps = new MenuRenderProps();
		private Margin			nodeMargins = new Margin();
		private Padding			nodePaddings = new Padding();
		private bool			renderAnchors = false;
		/// <summary>
		/// Should the text be editable? 
		/// This property is supported only in IE-5.0 and above.
		/// </summary>
		internal bool			editable	= false;
		/// <summary>
		/// Should these nodes render with the ability to select checkbox type nodes? 
		/// This property is supported only in IE using DHTML.
		/// </summary>
		internal bool			checkBoxes	= false;
		/// <summary>
		/// Should the client side code cause a server post-back in response to certain events? 
		/// Post back only occurs if the client(browser) supports DHTML.
		/// </summary>
		internal bool			autoPostBack = false;
		/// <summary>
		/// Determines if nodes can be selected using the mouse.
		/// </summary>
		internal bool			selectable	= true;
		/// <summary>
		/// Determines if the control is visible.
		/// </summary>
		internal bool			visible		= true;
		/// <summary>
		/// Serialized as an index path rather than as the node itself; see GetObjectData and
		/// ResolveSelectedNode.
		/// </summary>
		private Node			selectedNode = null;

		//---------------------------- public methods ----------------------------

		/// <summary>
		/// Default consructor that initlizes default color and style for the properties.
		/// </summary>
		public RenderProps()
		{
			// The reading constructor does not run this line, so it restores Style itself when the
			// stream has none.
			this.Style= new Style();
		}

		/// <summary>
		/// Determines whether or not the control is enabled.
		/// </summary>
		public bool Enabled
		{
			get{ return this.enabled; }
			set{ this.enabled = value; }
		}

		/// <summary>
		/// Determines whether or not the control is rendered in design mode.
		/// </summary>
		public bool DesignMode
		{
			get{ return this.designMode; }
			set{ this.designMode = value; }
		}

		/// <summary>
		/// Determines if the response specific DHTML should be rendered.
		/// IE5 is the default.
		/// </summary>
		internal string Browser
		{
			get { return this.browser; }
			set { this.browser = value; }
		}

		/// <summary>
		/// Returns the Leafs collection that determines what is rendered as nodes
		/// and items.
		/// </summary>
		public Leafs Leafs
		{
			get { return this.leafs; }
			set { this.leafs = value; }
		}

		/// <summary>
		/// Returns the Nodes collection that determines what is rendered as nodes in a tree.
		/// </summary>
		public Nodes Nodes
		{
			// Nodes and Items are both casts of the single leafs field. Reading the one that does
			// not match the stored collection throws InvalidCastException, and setting either one
			// replaces the other.
			get { return (Nodes)this.leafs; }
			set { this.leafs = value; }
		}
		/// <summary>
		/// Returns the Items collection that determines what is rendered as
		/// items in a menu.
		/// </summary>
		public Items Items
		{
			get { return (Items)this.leafs; }
			set { this.leafs = value; }
		}

		public Styles Styles
		{
			get { return this.styles; }
			set { this.styles = value; }
		}

		/// <summary>
		/// Gets or sets the levels.
		/// </summary>
		public Levels Levels
		{
			get { return this.levels; }
			set { this.levels = value; }
		}

		/// <summary>
		/// Gets or sets the ProjectProps
		/// </summary>
		public ProjectProps ProjectProps
		{
			get { return this.projectProps; }
			set { this.projectProps = value; }
		}

		/// <summary>
		/// Returns the style to use for items that aren't set by item templates
		/// </summary>
		public string DefaultItemClass
		{
			get { return this.defaultItemClass; }
			set { this.defaultItemClass = value; }
		}

		public string DefaultImage
		{
			get { return this.defaultImage; }
			set { this.defaultImage = value; }
		}

		/// <summary>
		/// Returns the margins of the nodes.
		/// </summary>
		public Margin NodeMargins
		{
			get { return this.nodeMargins; }
			set { this.nodeMargins = value; }
		}

		/// <summary>
		/// Returns the paddings of this node.
		/// </summary>
		public Padding NodePaddings
		{
			get { return this.nodePaddings; }
			set { this.nodePaddings = value; }
		}

		/// <summary>
		/// Returns true if the nodes will be placed into anchor controls. Otherwise, false
		/// </summary>
		public bool RenderAnchors
		{
			get { return this.renderAnchors; }
			set { this.renderAnchors = value; }
		}

		/// <summary>
		/// Should the text be editable? 
		/// This property is supported only in IE using DHTML.
		/// </summary>
		public bool Editable
		{
			get{ return this.editable; }
			set{ this.editable = value; }
		}

		/// <summary>
		/// Should these nodes render with the ability to select checkbox type nodes? 
		/// This property is supported only in IE using DHTML.
		/// </summary>
		public bool CheckBoxes
		{
			get{ return this.checkBoxes; }
			set{ this.checkBoxes = value; }
		}

		/// <summary>
		/// Should the client side code cause a server post-back in response to certain events? 
		/// Post back only occurs if the client(browser) supports DHTML.
		/// </summary>
		public bool AutoPostBack
		{
			get{ return this.autoPostBack; }
			set{ this.autoPostBack = value; }
		}

		/// <summary>
		/// Determines if nodes can be selected using the mouse.
		/// </summary>
		public bool Selectable
		{
			get{ return this.selectable; }
			set{ this.selectable = value; }
		}

		/// <summary>
		/// Determines if the control is visible.
		/// </summary>
		public bool Visible
		{
			get{ return this.visible; }
			set{ this.visible = value; }
		}

		/// <summary>
		/// Gets or sets which node is currently selected. 
		/// </summary>
		public Node SelectedNode
		{
			get { return this.selectedNode; }
			set { this.selectedNode = value; }
		}

		public int ScrollTop
		{
			get { return this.scrollTop; }
			set { this.scrollTop = value; }
		}

		public Style Style
		{
			get { return this.style; }
			set { this.style = value; }
		}
		
		public int Indentation
		{
			get { return this.indentation; }
			set { this.indentation = value; }
		}

		public int CellPadding
		{
			get { return this.cellPadding; }
			set { this.cellPadding = value; }
		}

		public int CellSpacing
		{
			get { return this.cellSpacing; }
			set { this.cellSpacing = value; }
		}

		public string Left
		{
			get { return this.left; }
			set { this.left = value; }
		}

		public string Top
		{
			get { return this.top; }
			set { this.top = value; }
		}

		public string Position
		{
			get { return this.position; }
			set { this.position = value; }
		}

		/// <summary>
		/// Returns the css class of this instance
		/// </summary>
		public string CssClass
		{
			get { return this.cssClass; }
			set { this.cssClass = value; }
		}
 
		public string DefaultIslandClass
		{
			get { return this.defaultIslandClass; }
			set { this.defaultIslandClass = value; }
		}
 
		/// <summary>
		/// Returns the style to use for nodes that are selected
		/// </summary>
		public string HiliteClass
		{
			get { return this.hiliteClass; }
			set { this.hiliteClass = value; }
		}

		/// <summary>
		/// Returns the style to use for nodes that are hovered over
		/// </summary>
		public string HoverClass
		{
			get { return this.hoverClass; }
			set { this.hoverClass = value; }
		}
		public string CollapseImage
		{
			get { return this.collapseImage; }
			set { this.collapseImage = value; }
		}

		private string imageDirectory = "";
		public string ImageDirectory
		{
			get { return this.imageDirectory; }
			// Converts to forward slashes and adds a trailing slash, so file names can be appended
			// directly: "img\tree" becomes "img/tree/". Null and empty values are stored
			// unchanged.
			set
			{
				this.imageDirectory = value;
				if(this.imageDirectory != null)
				{
					this.imageDirectory = this.imageDirectory.Replace('\\', '/');
					if(this.imageDirectory != null && this.imageDirectory.Length > 0 && !this.imageDirectory.EndsWith("\\") && !this.imageDirectory.EndsWith("/"))
						this.imageDirectory = this.imageDirectory + "/";
				}
			}
		}
 
		public bool Expandable
		{
			get { return this.expandable; }
			set { this.expandable = value; }
		}
 
		public string ExpandImage
		{
			get { return this.expandImage; }
			set { this.expandImage = value; }
		}

		public string Name
		{
			get { return this.name; }
			set { this.name = value; }
		}

		public string UniqueID
		{
			get { return this.uniqueID; }
			set { this.uniqueID = value; }
		}

		public override string ToString()
		{
			return "UltraTree Properties";
		}

		/// <summary>
		/// These flags are not written by GetObjectData, and neither are Name, UniqueID, ScrollTop,
		/// DesignMode and Browser. A deserialized copy gets their initial values.
		/// </summary>
		private bool fireNodeExpandedEvent 		= false;
		private bool	    fireNodeChangedEvent 		= false;
		private bool	    fireNodeClickedEvent 		= false;
		private bool				fireMenuItemClickedEvent 	= false;

		internal bool FireNodeExpandedEvent
		{
			get { return this.fireNodeExpandedEvent; }
			set { this.fireNodeExpandedEvent = value; }
		}
		internal bool FireNodeChangedEvent
		{
			get { return this.fireNodeChangedEvent; }
			set { this.fireNodeChangedEvent = value; }
		}
		internal bool FireNodeClickedEvent
		{
			get { return this.fireNodeClickedEvent; }
			set { this.fireNodeClickedEvent = value; }
		}
		internal bool FireMenuItemClickedEvent
		{
			get { return this.fireMenuItemClickedEvent; }
			set { this.fireMenuItemClickedEvent = value; }
		}

		/// <summary>
		/// Returns true if this is a menu 
		/// </summary>
		public bool IsMenu()
		{
			// Throws when ProjectProps is null. Serialization and ResolveSelectedNode both depend
			// on this, so ProjectProps must be set before an instance is serialized.
			if (this.ProjectProps != null)
				return this.ProjectProps.IsMenu();
			else
				throw (new Exception(LocalizedStrings.GetString("LE_V2_Exception_3")));
		}

		//---------------------------- Serialization Code ----------------------------

		/// <summary>
		/// Constructor for serialization.
		/// </summary>

		private RenderProps(SerializationInfo info, StreamingContext context)
		{
			// Each entry is cast inside its own try block, so a wrong type or a throwing IsMenu
			// drops only that entry. Unknown names are ignored. Properties absent from the stream
			// keep their field initializer values, which is why every ShouldSerialize check
			// compares against those same defaults.
			foreach (SerializationEntry entry in info)
			{
				try
				{
					switch (entry.Name)
					{
						case "ProjectProps":
							this.ProjectProps = (ProjectProps)entry.Value;
							break;
						case "AutoPostBack":
							this.AutoPostBack = (bool)entry.Value;
							break;
						case "CellPadding":
							this.CellPadding = (int)entry.Value;
							break;
						case "CellSpacing":
							this.CellSpacing = (int)entry.Value;
							break;
						case "CheckBoxes":
							this.CheckBoxes = (bool)entry.Value;
							break;
						case "CollapseImage":
							this.CollapseImage = (string)entry.Value;
							break;
						case "CssClass":
							this.CssClass = (string)entry.Value;
							break;
						case "DefaultImage":
							this.DefaultImage = (string)entry.Value;
							break;
						case "DefaultIslandClass":
							this.DefaultIslandClass = (string)entry.Value;
							break;
						case "DefaultItemClass":
							this.DefaultItemClass = (string)entry.Value;
							break;
						case "Editable":
							this.Editable = (bool)entry.Value;
							break;
						case "Enabled":
							this.Enabled = (bool)entry.Value;
							break;
						case "Expandable":
							this.Expandable = (bool)entry.Value;
							break;
						case "ExpandImage":
							this.ExpandImage = (string)entry.Value;
							break;
						case "HiliteClass":
							this.HiliteClass = (string)entry.Value;
							break;
						case "HoverClass":
							this.HoverClass = (string)entry.Value;
							break;
						case "ImageDirectory":
							this.ImageDirectory = (string)entry.Value;
							break;
						case "Indentation":
							this.Indentation = (int)entry.Value;
							break;
						case "Items":
							this.Items = (Items)entry.Value;
							break;
						case "Nodes":
							this.Nodes = (Nodes)entry.Value;
							break;
						case "Levels":
							this.Levels = (Levels)entry.Value;
							break;
						case "JavaScriptFilename":
							if (this.IsMenu())
								this.MenuProps.javaScriptFileName = (string)entry.Value;
							else
								this.TreeProps.javaScriptFileName = (string)entry.Value;
							break;
						case "Left":
							this.Left = (string)entry.Value;
							break;
						case "NodePaddings":
							this.NodePaddings = (Padding)entry.Value;
							break;
						case "NodeMargins":
							this.NodeMargins = (Margin)entry.Value;
							break;
						case "Position":
							this.Position = (string)entry.Value;
							break;
						case "RenderAnchors":
							this.RenderAnchors = (bool)entry.Value;
							break;
						case "Selectable":
							this.Selectable = (bool)entry.Value;
							break;
						case "SelectedNode":
							this.selectedNodePath = (string)entry.Value;
							break;
						case "Style":
							this.Style = (Style)entry.Value;
							break;
						case "Styles":
							this.Styles = (Styles)entry.Value;
							break;
						case "Top":
							this.Top = (string)entry.Value;
							break;
						case "Visible":
							this.Visible = (bool)entry.Value;
							break;
						default:
							break;
					}
				}
				catch (Exception)
				{
				}				
			}

			// Style is written only when it is non-null, so the stream may lack it. The renderers
			// read rp.Style without a null check.
			if (this.Style == null)
				this.Style = new Style();
		}

		// the selected node comes back as its path "_i_j"
		[OnDeserialized]
		private void ResolveSelectedNode(StreamingContext context)
		{
			// Runs after the whole graph has been read, when the Nodes collection can be searched
			// by path. IsMenu is called here outside any catch, so a stored path needs
			// ProjectProps in the stream as well.
			if (this.selectedNodePath != null && !this.IsMenu())
				this.selectedNode = (Node)NavigatorControl.FindLeaf(this.Nodes, this.selectedNodePath, "");
		}

		#region ISerializable Members

		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Fixes the assembly name recorded for this type in the stream.
			info.AssemblyName = "Infragistics.WebUI.UltraWebNavigator";
			// ProjectProps is added unconditionally because IsMenu throws without it. The reading
			// constructor calls IsMenu when it meets JavaScriptFilename.
			info.AddValue("ProjectProps", this.ProjectProps);
			
			if (this.ShouldSerializeStyle())
				info.AddValue("Style", this.Style);

			if (this.ShouldSerializeStyles())
				info.AddValue("Styles", this.Styles);
			
			if (this.ShouldSerializeAutoPostBack())
				info.AddValue("AutoPostBack", this.AutoPostBack);
			
			if (this.ShouldSerializeCellPadding())
				info.AddValue("CellPadding", this.CellPadding);
			
			if (this.ShouldSerializeCellSpacing())
				info.AddValue("CellSpacing", this.CellSpacing);
			
			if (this.ShouldSerializeCheckBoxes())
				info.AddValue("CheckBoxes", this.CheckBoxes);
			
			if (this.ShouldSerializeCollapseImage())
				info.AddValue("CollapseImage", this.CollapseImage);
			
			if (this.ShouldSerializeCssClass())
				info.AddValue("CssClass", this.CssClass);
			
			if (this.ShouldSerializeDefaultImage())
				info.AddValue("DefaultImage", this.DefaultImage);
			if (this.ShouldSerializeDefaultIslandClass())
				info.AddValue("DefaultIslandClass", this.DefaultIslandClass);
			if (this.ShouldSerializeDefaultItemClass())
				info.AddValue("DefaultItemClass", this.DefaultItemClass);
			
			if (this.ShouldSerializeEditable())
				info.AddValue("Editable", this.Editable);
			
			if (this.ShouldSerializeEnabled())
				info.AddValue("Enabled", this.Enabled);
			
			if (this.ShouldSerializeExpandable())
				info.AddValue("Expandable", this.Expandable);
			
			if (this.ShouldSerializeExpandImage())
				info.AddValue("ExpandImage", this.ExpandImage);

			if (this.ShouldSerializeHiliteClass())
				info.AddValue("HiliteClass", this.HiliteClass);
			
			if (this.ShouldSerializeHoverClass())
				info.AddValue("HoverClass", this.HoverClass);
			
			if (this.ShouldSerializeImageDirectory())
				info.AddValue("ImageDirectory", this.ImageDirectory);
			
			if (this.ShouldSerializeIndentation())
				info.AddValue("Indentation", this.Indentation);
			
			if (this.ShouldSerializeItems())
				info.AddValue("Items", this.Items);
			if (this.ShouldSerializeLeft())
				info.AddValue("Left", this.Left);
			if (this.ShouldSerializeLevels())
				info.AddValue("Levels", this.Levels);
			
			if (this.ShouldSerializeNodeMargins())
				info.AddValue("NodeMargins", this.NodeMargins);
			
			if (this.ShouldSerializeNodePaddings())
				info.AddValue("NodePaddings", this.NodePaddings);

			if(this.IsMenu())
			{
				if(this.ShouldSerializeJavaScriptFileName())
					info.AddValue("JavaScriptFilename", this.MenuProps.javaScriptFileName);
				// ShouldSerializeJavaArraysFileName always returns false, so this second
				// JavaScriptFilename entry is never added. SerializationInfo rejects a name that
				// is added twice.
				if(this.ShouldSerializeJavaArraysFileName())
					info.AddValue("JavaScriptFilename", this.MenuProps.javaArraysFileName);
			}
			else
			{
				if(this.ShouldSerializeJavaScriptFileName())
					info.AddValue("JavaScriptFilename", this.TreeProps.javaScriptFileName);
			}

			if (this.ShouldSerializeNodes())
				info.AddValue("Nodes", this.Nodes);
			
			if (this.ShouldSerializePosition())
				info.AddValue("Position", this.Position);
			
			if (this.ShouldSerializeRenderAnchors())
				info.AddValue("RenderAnchors", this.RenderAnchors);
			
			if (this.ShouldSerializeSelectable())
				info.AddValue("Selectable", this.Selectable);
			
			if (this.ShouldSerializeSelectedNode())
			{
				ArrayList	list = new ArrayList();
		        Leaf			node;

				// Builds the path from the selected node up through its owners, one entry per step
				// holding Index plus one, then reverses it. Index 0 under Index 0 would give
				// "_1_1", and Index 1 under Index 0 gives "_1_2". ResolveSelectedNode hands this
				// string back to FindLeaf after reading.
				for (node = this.SelectedNode; node != null; node = node.Owner)
				{
					int	i = node.Index;
					i++;
					list.Add(i.ToString());
				}
				
				string	strSelectedNode = "";
				for (int i = list.Count - 1; i >= 0; i--)
				{
					string	strNodeIndex = (string)list[i];
					strSelectedNode += "_";
					strSelectedNode += strNodeIndex;
				}
				
				// Writing also stores the path in selectedNodePath, so the live object holds the
				// same string as the stream.
				this.selectedNodePath = strSelectedNode;
				
				info.AddValue("SelectedNode", this.selectedNodePath);
				}
			
			if (this.ShouldSerializeTop())
				info.AddValue("Top", this.Top);
			
			if (this.ShouldSerializeVisible())
				info.AddValue("Visible", this.Visible);
		}

		#endregion

		protected bool ShouldSerializeAutoPostBack()
		{
			if (!this.AutoPostBack)
				return false;
			else
				return true;
		}

		/// <summary>
		/// Must match the field initializer of 2. A value equal to it is left out of the stream and
		/// comes back from the initializer.
		/// </summary>
		protected bool ShouldSerializeCellPadding()
		{
			if (this.CellPadding == 2)
				return false;
			else
				return true;
		}

		protected bool ShouldSerializeCellSpacing()
		{
			if (this.CellSpacing == 0)
				return false;
			else
				return true;
		}

		protected bool ShouldSerializeCheckBoxes()
		{
			if (!this.CheckBoxes)
				return false;
			else
				return true;
		}

		protected bool ShouldSerializeCollapseImage()
		{
			if (this.CollapseImage == null)
				return false;
			else
				return true;
		}

		protected bool ShouldSerializeCssClass()
		{
			if (this.CssClass == null)
				return false;
			else
				return true;
		}

		protected bool ShouldSerializeDefaultImage()
		{
			if (this.DefaultImage == null)
				return false;
			else
				return true;
		}

		protected bool ShouldSerializeDefaultIslandClass()
		{
			if (this.DefaultIslandClass == null)
				return false;
			else
				return true;
		}

		protected bool ShouldSerializeDefaultItemClass()
		{
			if (this.DefaultItemClass == null)
				return false;
			else
				return true;
		}

		protected bool ShouldSerializeEditable()
		{
			if (!this.Editable)
				return false;
			else
				return true;
		}

		/// <summary>
		/// Enabled, Expandable, Selectable and Visible default to true, so only false is written.
		/// </summary>
		protected bool ShouldSerializeEnabled()
		{
			if (this.Enabled)
				return false;
			else
				return true;
		}

		protected bool ShouldSerializeExpandable()
		{
			if (this.Expandable)
				return false;
			else
				return true;
		}

		protected bool ShouldSerializeExpandImage()
		{
			if (this.ExpandImage == null)
				return false;
			else
				return true;
		}

		protected bool ShouldSerializeHiliteClass()
		{
			if (this.HiliteClass == null)
				return false;
			else
				return true;
		}

		protected bool ShouldSerializeHoverClass()
		{
			if (this.HoverClass == null)
				return false;
			else
				return true;
		}

		/// <summary>
		/// Only the empty default is skipped; a null directory is still written.
		/// </summary>
		protected bool ShouldSerializeImageDirectory()
		{
			if (this.ImageDirectory == "")
				return false;
			else
				return true;
		}

		protected bool ShouldSerializeIndentation()
		{
			if (this.Indentation == DEFAULT_INDENTATION)
				return false;
			else
				return true;
		}

		/// <summary>
		/// Items and Nodes share one field, and IsMenu decides which name is written. It throws
		/// when ProjectProps is null.
		/// </summary>
		protected bool ShouldSerializeItems()
		{
			return this.IsMenu();
		}

		protected bool ShouldSerializeLeft()
		{
			if (this.Left == null)
				return false;
			else
				return true;
		}

		protected bool ShouldSerializeLevels()
		{
			if (this.Levels == null)
				return false;
			else
				return true;
		}

		protected bool ShouldSerializeNodeMargins()
		{
			if (this.NodeMargins == null)
				return false;
			else
				return true;
		}

		protected bool ShouldSerializeNodePaddings()
		{
			if (this.NodePaddings == null)
				return false;
			else
				return true;
		}

		protected bool ShouldSerializeNodes()
		{
			return !this.IsMenu();
		}

		protected bool ShouldSerializePosition()
		{
			if (this.Position == null)
				return false;
			else
				return true;
		}

		protected bool ShouldSerializeProjectProps()
		{
			if (this.ProjectProps == null)
				return false;
			else
				return true;
		}

		protected bool ShouldSerializeRenderAnchors()
		{
			if (!this.RenderAnchors)
				return false;
			else
				return true;
		}

		protected bool ShouldSerializeSelectable()
		{
			if (this.Selectable)
				return false;
			else
				return true;
		}

		protected bool ShouldSerializeSelectedNode()
		{
			if (this.SelectedNode == null)
				return false;
			else
				return true;
		}

		protected bool ShouldSerializeStyle()
		{
			if (this.Style == null)
				return false;
			else
				return true;
		}

		protected bool ShouldSerializeStyles()
		{
			if (this.Styles == null)
				return false;
			else
				return true;
		}

		protected bool ShouldSerializeTop()
		{
			if (this.Top == null)
				return false;
			else
				return true;
		}

		protected bool ShouldSerializeVisible()
		{
			if (this.Visible)
				return false;
			else
				return true;
		}

		/// <summary>
		/// Skips the value when it equals the built-in script name for the current kind of control.
		/// IsMenu throws without ProjectProps.
		/// </summary>
		protected bool ShouldSerializeJavaScriptFileName()
		{
			if (this.IsMenu())
			{
				if (this.MenuProps.javaScriptFileName == MenuRenderProps.DefaultMenuScript)
					return false;
				else
					return true;
			}
			else
			{
				if (this.TreeProps.javaScriptFileName == TreeRenderProps.DefaultTreeScript)
					return false;
				else
					return true;
			}
		}

		protected bool ShouldSerializeJavaArraysFileName()
		{
			return false;
		}
	}
}
