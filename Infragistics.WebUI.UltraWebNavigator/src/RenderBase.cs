namespace Infragistics.WebUI.UltraWebNavigator
{
	using System;
	using System.Text;
	using System.Web;
	using System.Web.UI;

	/// <summary>
	/// The navigator's renderers: the listbar's writer helpers, the style sheet of rp.Styles,
	/// and Render, which writes the general script, the specific script and the nodes.
	/// </summary>
	public abstract class RenderBase : Infragistics.WebUI.UltraWebListbar.RendererBase
	{
		/// <summary>True while the product is unlicensed: the trial alert is rendered.</summary>
		internal static readonly bool bk = true;

		protected RenderProps rp;

		protected RenderBase(RenderProps rp)
		{
			this.rp = rp;
		}

		public abstract void RenderNodes();
		public abstract string RenderGeneralJavaScript();
		public abstract string RenderSpecificJavaScript();

		/// <summary>
		/// This hides the base Render rather than overriding it. VisitObjects is the override that
		/// reaches it. The script file is written before the per-control variables and the nodes.
		/// </summary>
		public new void Render(HtmlTextWriter output)
		{
			base.Render(output);
			this.w(this.RenderGeneralJavaScript());
			this.w(this.RenderSpecificJavaScript());
			this.RenderNodes();
		}

		public override void VisitObjects(HtmlTextWriter output)
		{
			this.Render(output);
		}

		/// <summary>A style sheet with a class for each style of rp.Styles.</summary>
		public string RenderStyleClasses()
		{
			StringBuilder sb = new StringBuilder("<style type=\"text/css\">" + this.newLine);
			// A null Styles collection yields an empty style block.
			for (int i = 0; this.rp.Styles != null && i < this.rp.Styles.Count; i++)
			{
				Style style = this.rp.Styles[i];
				sb.Append("." + style.CssClass + " {" + this.writeStyles(style, " ", this.rp.ImageDirectory) + "}" + this.newLine);
			}
			return sb.Append("</style>" + this.newLine).ToString();
		}

		/// <summary>The CSS rules of style, its background image taken from imageDir.</summary>
		public string writeStyles(Style style, string sep, string imageDir)
		{
			if (style == null)
				return "";
			// Relative background images are resolved against imageDir. Urls starting with "/" or
			// containing ":" are kept as they are. The url is set on a new Style, never on the one
			// passed in.
			if (style.BackgroundImage != null && style.BackgroundImage.Length > 0 && imageDir != null && !style.BackgroundImage.StartsWith("/") && style.BackgroundImage.IndexOf(":") < 0)
			{
				Style copy = new Style();
				copy.CopyFrom(style);
				copy.BackgroundImage = imageDir + style.BackgroundImage;
				style = copy;
			}
			return writeStyles(style, sep);
		}

		public new string tohex(int val)
		{
			return Infragistics.WebUI.UltraWebListbar.RendererBase.tohex(val);
		}

		internal void br()
		{
		}
	}

	/// <summary>
	/// What the tree and menu renderers share: node ids, image urls, node images and texts.
	/// </summary>
	public abstract class NavRendererBase : RenderBase
	{
		protected new int level = 0;
		/// <summary>
		/// There is one counter per depth, so nesting must stay below 30 levels.
		/// </summary>
		protected int[] levelIndex = new int[30];

		public NavRendererBase(RenderProps rp) : base(rp)
		{
		}

		/// <summary>The image's url in rp.ImageDirectory, unless the url is absolute.</summary>
		protected string calcImageUrl(string image)
		{
			if (image == null || image.Length == 0)
				return "";
			// imageDir is prepended as is, so it needs its trailing slash. For example, "img/" and
			// "a.gif" give "img/a.gif".
			if (image.StartsWith("/") || image.IndexOf(":") >= 0)
				return image;
			return this.rp.ImageDirectory + image;
		}

		/// <summary>"_i_j...": the 1-based position of the leaf and of each of its owners.</summary>
		private static string getLeafId(Leaf leaf)
		{
			// The id is built from the leaf outward by prepending. For example, a leaf with Index
			// 2 under a top-level leaf with Index 0 gives "_1_3".
			string id = "";
			for (; leaf != null; leaf = leaf.Owner)
				id = "_" + (leaf.Index + 1) + id;
			return id;
		}

		protected string getItemId(Item item)
		{
			return getLeafId(item);
		}

		protected string getNodeId(Node node)
		{
			return getLeafId(node);
		}

		protected string getNodeLink(Leaf leaf)
		{
			return leaf.TargetUrl == null ? "" : leaf.TargetUrl;
		}

		/// <summary>The leaf's image: its own, its level's or the default one.</summary>
		protected string writeNodeImage(Leaf leaf, int level)
		{
			string image = leaf.ImageUrl;
			if (image == null || image.Length == 0)
				image = this.rp.Levels[leaf.Level].LevelImage;
			if (image == null || image.Length == 0)
				image = this.rp.DefaultImage;
			if (image == null || image.Length == 0)
				return "";
			return "<img align=\"absmiddle\" style=\"margin-right:4px\" src=\"" + HttpUtility.HtmlAttributeEncode(this.calcImageUrl(image)) + "\">";
		}

		/// <summary>The leaf's text, in an anchor to its TargetUrl when rp.RenderAnchors.</summary>
		protected string writeNodeText(Leaf leaf)
		{
			if (!this.rp.RenderAnchors || leaf.TargetUrl == null || leaf.TargetUrl.Length == 0)
				return leaf.Text;
			return this.writeAnchor(leaf, leaf.TargetUrl);
		}

		/// <summary>text as a quoted script string inside a double-quoted attribute.</summary>
		protected static string scriptAttribute(string text)
		{
			// The text is script-encoded first and then attribute-encoded, because the browser
			// decodes the attribute before running the script.
			return HttpUtility.HtmlAttributeEncode(HttpUtility.JavaScriptStringEncode(text));
		}

		protected string writeAnchor(Leaf leaf, string href)
		{
			string target = (leaf.TargetFrame != null && leaf.TargetFrame.Length > 0) ? " target=\"" + HttpUtility.HtmlAttributeEncode(leaf.TargetFrame) + "\"" : "";
			return "<a href=\"" + HttpUtility.HtmlAttributeEncode(href) + "\"" + target + ">" + leaf.Text + "</a>";
		}

		/// <summary>The class of the leaf: its own, its level's or the default item class.</summary>
		protected string getLeafClass(Leaf leaf)
		{
			if (leaf.CssClass != null && leaf.CssClass.Length > 0)
				return leaf.CssClass;
			string levelClass = this.rp.Levels[leaf.Level].LevelClass;
			return (levelClass != null && levelClass.Length > 0) ? levelClass : this.rp.DefaultItemClass;
		}
	}

	/// <summary>
	/// What the tree renderers share: the node's link script.
	/// </summary>
	public abstract class TreeRendererBase : NavRendererBase
	{
		public TreeRendererBase(RenderProps rp) : base(rp)
		{
		}

		/// <summary>The script that opens the node's TargetUrl, unless anchors render the link.</summary>
		protected virtual string writeTreeNodeLink(Node node)
		{
			// When anchors are rendered, the anchor itself navigates, so no script is written. A
			// "javascript:" url is run as given.
			if (this.rp.RenderAnchors || node.TargetUrl == null || node.TargetUrl.Length == 0)
				return "";
			if (node.TargetUrl.StartsWith("javascript:"))
				return node.TargetUrl + ";";
			return "igtree_linkTo('" + scriptAttribute(node.TargetUrl) + "','" + scriptAttribute(node.TargetFrame) + "');";
		}

		// the text links to the node's url, or posts the click back when NodeClicked is handled
		protected string writeDownLevelText(Node node)
		{
			if (node.TargetUrl != null && node.TargetUrl.Length > 0)
				return this.writeAnchor(node, node.TargetUrl);
			if (this.rp.FireNodeClickedEvent)
				return this.writeAnchor(node, "javascript:__doPostBack('" + this.rp.UniqueID + "','" + this.rp.Name + this.getNodeId(node) + ":Clicked')");
			return node.Text;
		}
	}
}
