/*
 * Declares the tree control and the base class it shares with the menu. NavigatorControl owns a
 * RenderProps that both controls' properties read and write. Its Render copies the control's name,
 * style and position into that RenderProps, asks the subclass for a renderer, and writes the
 * renderer's HTML and style classes. The tree picks its renderer from BrowserTarget and
 * WebTreeTarget and keeps its nodes and selection across requests through the view state. It also
 * turns posted arguments into selection or expansion changes plus events, and FindLeaf maps a
 * posted ID back to a node or item by its 1-based path.
 */
using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Infragistics.WebUI.UltraWebNavigator
{
	/// <summary>The node of a tree event.</summary>
	public class WebTreeNodeEventArgs : EventArgs
	{
		private Node node;

		public WebTreeNodeEventArgs(Node node)
		{
			this.node = node;
		}

		public Node Node
		{
			get { return this.node; }
		}
	}

	/// <summary>
	/// The tree: hierarchical or classic, with script, or down-level without it.
	/// Its properties are the values of its RenderProps.
	/// </summary>
	[Designer(typeof(UltraTreeDesigner))]
	[ParseChildren(true), PersistChildren(false)]
	[ToolboxData("<{0}:UltraWebTree runat=server></{0}:UltraWebTree>")]
	public class UltraWebTree : NavigatorControl
	{
		private WebTreeTarget webTreeTarget = WebTreeTarget.HierarchicalTree;
		private string fileUrl;

		public event NodeClickedEventHandler NodeClicked;
		public event NodeExpandedEventHandler NodeExpanded;
		public event NodeCollapsedEventHandler NodeCollapsed;

		public UltraWebTree() : base(ComponentTarget.HierarchicalTree)
		{
			this.renderProps.Nodes = new Nodes();
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public RenderProps RenderProps
		{
			get { return this.renderProps; }
		}

		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Nodes Nodes
		{
			get { return this.renderProps.Nodes; }
		}

		[DefaultValue(BrowserTarget.Auto)]
		public BrowserTarget BrowserTarget
		{
			get { return this.renderProps.ProjectProps.browserTarget; }
			set { this.renderProps.ProjectProps.browserTarget = value; }
		}

		[DefaultValue(WebTreeTarget.HierarchicalTree)]
		public WebTreeTarget WebTreeTarget
		{
			get { return this.webTreeTarget; }
			set
			{
				this.webTreeTarget = value;
				// Only ClassicTree gives the classic target; every other value falls back to the
				// hierarchical one.
				this.renderProps.ProjectProps.componentTarget = (value == WebTreeTarget.ClassicTree) ? ComponentTarget.ClassicTree : ComponentTarget.HierarchicalTree;
			}
		}

		/// <summary>An XML file (XmlWrite's format) that the tree reads its nodes and styles from.</summary>
		[DefaultValue(null)]
		public string FileUrl
		{
			get { return this.fileUrl; }
			set { this.fileUrl = value; }
		}

		public string CollapseImage
		{
			get { return this.renderProps.CollapseImage; }
			set { this.renderProps.CollapseImage = value; }
		}

		public string HiliteClass
		{
			get { return this.renderProps.HiliteClass; }
			set { this.renderProps.HiliteClass = value; }
		}

		[DefaultValue(false)]
		public bool Editable
		{
			get { return this.renderProps.Editable; }
			set { this.renderProps.Editable = value; }
		}

		[DefaultValue(20)]
		public int Indentation
		{
			get { return this.renderProps.Indentation; }
			set { this.renderProps.Indentation = value; }
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Node SelectedNode
		{
			get { return this.renderProps.SelectedNode; }
			set { this.renderProps.SelectedNode = value; }
		}

		protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);
			if (this.fileUrl != null && this.fileUrl.Length > 0)
			{
				// The URL is mapped to a server path through the page; without a page, the value
				// is used as a path as it stands.
				string file = (this.Page != null) ? this.Page.MapPath(this.fileUrl) : this.fileUrl;
				new XmlRead().ReadXmlFile(true, true, file, this.renderProps.ProjectProps, this.renderProps);
				// ReadXmlFile receives ProjectProps, so the target chosen by WebTreeTarget is
				// applied again after the read.
				this.renderProps.ProjectProps.componentTarget = (this.webTreeTarget == WebTreeTarget.ClassicTree) ? ComponentTarget.ClassicTree : ComponentTarget.HierarchicalTree;
			}
		}

		// the nodes (their Expanded, Text) and the selected node go into the view state through RenderProps' serialization
		protected override object SaveViewState()
		{
			return new Pair(base.SaveViewState(), this.renderProps);
		}

		protected override void LoadViewState(object savedState)
		{
			Pair state = (Pair)savedState;
			base.LoadViewState(state.First);
			// Only Nodes and SelectedNode are taken from the saved copy; styles, levels, images
			// and the other settings keep the values set from markup and code on this request.
			RenderProps rp = (RenderProps)state.Second;
			this.renderProps.Nodes = rp.Nodes;
			this.renderProps.SelectedNode = rp.SelectedNode;
		}

		/// <summary>The renderer that BrowserTarget and WebTreeTarget pick, as the designer picks it.</summary>
		internal override NavRendererBase CreateRenderer()
		{
			// Both flags come from the handlers attached at render time.
			this.renderProps.FireNodeClickedEvent = this.NodeClicked != null;
			this.renderProps.FireNodeExpandedEvent = this.NodeExpanded != null;
			if (this.BrowserTarget == BrowserTarget.DownLevel)
			{
				this.renderProps.Browser = "Nav4";
				if (this.WebTreeTarget == WebTreeTarget.ClassicTree)
					return new RenderDownLevelClassicTree(this.renderProps);
				return new RenderDownLevelTree(this.renderProps);
			}
			if (this.WebTreeTarget == WebTreeTarget.ClassicTree)
				return new RenderDHTMLClassicTree(this.renderProps);
			return new RenderDHTMLTree(this.renderProps);
		}

		/// <summary>
		/// "{Name}_i_j:Clicked", ":Expand" or ":Collapse": raises NodeClicked, or toggles the node's
		/// Expanded and raises NodeExpanded or NodeCollapsed.
		/// </summary>
		public override void RaisePostBackEvent(string eventArgument)
		{
			// LastIndexOf splits off the verb after the final colon, and an argument without a
			// colon, or whose ID matches no node, is ignored. Example: with ClientID "T1", the
			// argument "T1_2_3:Expand" finds the third child of the second root node, sets its
			// Expanded and raises NodeExpanded.
			int colon = eventArgument.LastIndexOf(':');
			if (colon < 0)
				return;
			Node node = (Node)FindLeaf(this.Nodes, eventArgument.Substring(0, colon), this.ClientID);
			if (node == null)
				return;
			WebTreeNodeEventArgs args = new WebTreeNodeEventArgs(node);
			// An unknown verb matches no case, so the node is found but nothing changes and no
			// event is raised.
			switch (eventArgument.Substring(colon + 1))
			{
				case "Clicked":
					// The selection is set before the handler runs, so a handler that reads
					// SelectedNode sees the clicked node.
					this.renderProps.SelectedNode = node;
					if (this.NodeClicked != null)
						this.NodeClicked(this, args);
					break;
				case "Expand":
					node.Expanded = true;
					if (this.NodeExpanded != null)
						this.NodeExpanded(this, args);
					break;
				case "Collapse":
					node.Expanded = false;
					if (this.NodeCollapsed != null)
						this.NodeCollapsed(this, args);
					break;
			}
		}
	}

	/// <summary>
	/// What the tree and the menu share: their RenderProps, styles, levels and images,
	/// the filling of RenderProps from the control, the rendering and the post back.
	/// </summary>
	public abstract class NavigatorControl : WebControl, IPostBackEventHandler
	{
		internal RenderProps renderProps;
		private string cursor;

		protected NavigatorControl(ComponentTarget target)
		{
			// Each control starts with its own RenderProps, ProjectProps, Styles and Levels, so
			// the Styles and Levels getters have a collection from construction on.
			this.renderProps = new RenderProps();
			this.renderProps.ProjectProps = new ProjectProps();
			this.renderProps.ProjectProps.componentTarget = target;
			this.renderProps.Styles = new Styles();
			this.renderProps.Levels = new Levels();
			this.renderProps.stateFlag = true;
		}

		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Styles Styles
		{
			get { return this.renderProps.Styles; }
		}

		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Levels Levels
		{
			get { return this.renderProps.Levels; }
		}

		[DefaultValue(null)]
		public string Cursor
		{
			get { return this.cursor; }
			set { this.cursor = value; }
		}

		public string ImageDirectory
		{
			get { return this.renderProps.ImageDirectory; }
			set { this.renderProps.ImageDirectory = value; }
		}

		public string ExpandImage
		{
			get { return this.renderProps.ExpandImage; }
			set { this.renderProps.ExpandImage = value; }
		}

		public string HoverClass
		{
			get { return this.renderProps.HoverClass; }
			set { this.renderProps.HoverClass = value; }
		}

		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender(e);
			// Asking for a post back reference makes the page emit its __doPostBack script, which
			// the post back links and clicks call.
			if (this.Page != null)
				this.Page.ClientScript.GetPostBackEventReference(this, "");
		}

		internal abstract NavRendererBase CreateRenderer();

		public abstract void RaisePostBackEvent(string eventArgument);

		// fills what the renderers read from the control (names, style, position), then renders
		protected override void Render(HtmlTextWriter output)
		{
			RenderProps rp = this.renderProps;
			// These values are copied on every render, before CreateRenderer, because the
			// renderers read them from RenderProps and not from the control.
			rp.Name = this.ClientID;
			rp.UniqueID = this.UniqueID;
			rp.Enabled = this.Enabled;
			rp.DesignMode = this.Site != null && this.Site.DesignMode;
			// A fresh Style on each render keeps the control's style and Cursor from being added
			// onto the previous render's.
			rp.Style = new Style();
			rp.Style.CopyFrom(this.ControlStyle);
			rp.Style.Cursor = this.cursor;
			// An empty CssClass leaves in place any class already in RenderProps.
			if (this.CssClass.Length > 0)
				rp.CssClass = this.CssClass;
			// These are entries of the control's inline Style attribute; each is null when absent.
			rp.Position = this.Style["position"];
			rp.Left = this.Style["left"];
			rp.Top = this.Style["top"];
			NavRendererBase renderer = this.CreateRenderer();
			renderer.Render(output);
			output.Write(renderer.RenderStyleClasses());
		}

		/// <summary>The leaf at "{name}_i_j" (1-based positions), or null.</summary>
		internal static Leaf FindLeaf(Leafs leafs, string id, string name)
		{
			// The ID must begin with the control's name. The rest is split on underscores, empty
			// parts dropped, and each part is a 1-based position among the current level's leaves.
			// Example: name "M1" and ID "M1_3_2" give part 3, the third root leaf, then part 2,
			// that leaf's second child. An ID equal to the name has no parts and returns null. A
			// part that is not a number, or that index() does not find, also returns null, as does
			// any part below a leaf whose GetChildren gives null.
			if (!id.StartsWith(name))
				return null;
			Leaf leaf = null;
			foreach (string part in id.Substring(name.Length).Split(new char[] {'_'}, StringSplitOptions.RemoveEmptyEntries))
			{
				int i;
				if (leafs == null || !int.TryParse(part, out i) || (leaf = leafs.index(i - 1)) == null)
					return null;
				leafs = leaf.GetChildren();
			}
			return leaf;
		}
	}
}
