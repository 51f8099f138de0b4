/*
 * Reads an XML description of a tree or menu control into a ProjectProps and a RenderProps.
 * ReadXmlFile loads a file directly, and ReadTransformedXmlFile first runs the file through an XSL
 * stylesheet; both then hand the document to ReadXmlDoc. ReadXmlDoc finds the IGTree element and
 * sends each known section to its parser: project properties, tree properties, styles, levels, and
 * nodes. Project properties are read before nodes, so pp.IsMenu() can choose between building
 * Items or Nodes. ParseLeafs recurses through nested Nodes elements, and ParseStyle, ParseMargin,
 * ParsePadding and ParseFont decode the sub-elements they share; every parser matches element
 * names exactly and skips names it does not know.
 */
using System;
using System.Xml;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.Web.UI.WebControls;
using System.Drawing;

namespace Infragistics.WebUI.UltraWebNavigator 
{
	/// <summary>
	/// Stateless parser: every method works only on its arguments, so one instance can be reused.
	/// </summary>
	public class XmlRead
	{
		public XmlRead()
		{
		}

		/// <summary>
		/// Returns 1 whenever it completes; any parse or conversion error propagates to the caller
		/// as an exception.
		/// </summary>
		public int ReadXmlDoc( bool bParseNodes,
							   bool bParseStyles,
							   XmlDocument xmlDoc,
							   ProjectProps pp,
							   RenderProps rp )
		{
			try
			{
				XmlNode xmlRoot = xmlDoc.FirstChild;
				XmlNode xmlIGTree = null;
				// Finds IGTree: the document's first child, else its next sibling, else that
				// sibling's first child; for example "<?xml?><NewDataSet><IGTree>" gives
				// declaration, then NewDataSet, then IGTree.
				if ( xmlRoot.Name != "IGTree" )
				{
					XmlNode xmlXml = xmlRoot.NextSibling;
					if ( xmlXml.Name != "IGTree" ) // handle dataset output
					{
						xmlIGTree = xmlXml.FirstChild;
					}
					else
						xmlIGTree = xmlXml;
				}
				else
					xmlIGTree = xmlRoot;
				// parse the ProjectProperties
				XmlNode node = xmlIGTree.FirstChild;
				for( ; node != null; node = node.NextSibling )
				{
					// Only the first ProjectProperties element is used, and it is skipped entirely
					// when pp is null.
					if ( node.Name == "ProjectProperties" && pp != null )
					{
						ParseProjectProperties( pp, node );
						break;
					}
				}
					
				// Tree properties, styles and levels are read only when styles are requested; each
				// section uses its first matching element.
				if ( bParseStyles )
				{
					// parse the properties :  styles, name
					node = xmlIGTree.FirstChild;
					for( ; node != null; node = node.NextSibling )
					{
						if ( node.Name == "TreeProperties" )
						{
							// Both flags are passed on so that ParseProperties reads the tree Name
							// only when nodes are also being parsed.
							ParseProperties( bParseStyles, bParseNodes, rp, node );
							break;
						}
					}

					node = xmlIGTree.FirstChild;
					for( ; node != null; node = node.NextSibling )
					{
						if ( node.Name == "Styles" )
						{
							// rp.Styles and rp.Levels must already exist; they are filled in, not
							// replaced.
							ParseStyles( rp.Styles, node );
							break;
						}
					}
					node = xmlIGTree.FirstChild;
					for( ; node != null; node = node.NextSibling )
					{
						if ( node.Name == "Levels" )
						{
							ParseLevels( rp.Levels, node );
							break;
						}
					}
				}

				// parse Nodes
				if ( bParseNodes )
				{
					node = xmlIGTree.FirstChild;
					// This loop has no break: each Nodes element gets a fresh collection, so the
					// last one in the document is what rp ends up holding.
					for( ; node != null; node = node.NextSibling )
					{
						if ( node.Name == "Nodes" )
						{
							// pp must be non-null here; its component target, set by the
							// ProjectProperties pass above, decides whether leaves become Items or
							// Nodes.
							if ( pp.IsMenu() )
							{
								rp.Items = new Items();
								ParseItems( rp.Items, node );
							}
							else
							{
								rp.Nodes = new Nodes();
								ParseNodes( rp.Nodes, node );
							}
						}
					}
				}
			}
			catch (Exception e)
			{
				throw e;
			}

			return 1;
		}

		/// <summary>
		/// Locates IGTree differently from ReadXmlDoc: if the first child has children, its first
		/// child is used, otherwise its next sibling, so a childless XML declaration leads on to
		/// the following element.
		/// </summary>
		internal int ParseRootNodes( XmlDocument xmlDoc, Leafs leafs )
		{
			try
			{
				XmlNode xmlRoot = xmlDoc.FirstChild;
				XmlNode xmlIGTree = null;
				if ( xmlRoot.Name != "IGTree" )
				{
					XmlNode xmlXml = xmlRoot.FirstChild;
					if ( xmlXml == null ) // handle dataset output
						xmlIGTree = xmlRoot.NextSibling;
					else
						xmlIGTree = xmlXml;
				}
				else
					xmlIGTree = xmlRoot;
				XmlNode node = xmlIGTree.FirstChild;
				// parse Nodes
				node = xmlIGTree.FirstChild;
				for( ; node != null; node = node.NextSibling )
				{
					// Unlike ReadXmlDoc, every Nodes element is appended into the caller's
					// existing collection rather than replacing it.
					if ( node.Name == "Nodes" )
					{
						// Any Leafs that is not an Items is cast to Nodes.
						if ( leafs is Items ) 
							ParseItems( (Items) leafs, node );
						else
							ParseNodes( (Nodes) leafs, node );
					}
				}
			}
			catch (Exception e)
			{
				throw e;
			}

			return 1;
		}

		/// <summary>
		/// Parameter order here is styles then nodes, the reverse of ReadXmlDoc; the call below
		/// passes them in ReadXmlDoc's order.
		/// </summary>
		public void ReadXmlFile( bool bParseStyles,
								 bool bParseNodes,
								 string filename, 
								 ProjectProps pp, 
								 RenderProps rp )
		{
			XmlDocument xmlDoc = new XmlDocument();
			XmlTextReader xtr = new XmlTextReader( filename );
			// With no resolver, external DTDs and entities referenced by the file are not fetched.
			xtr.XmlResolver = null;
			try
			{
				// Simple load example
				xmlDoc.Load( xtr );

				ReadXmlDoc( bParseNodes,
							bParseStyles,
							xmlDoc,
							pp, rp );

				xtr.Close();
			}
			catch ( Exception e)
			{
				// The reader is closed on both the success and the failure path before the
				// exception is rethrown.
				xtr.Close();
				throw e;
			}
		}		
		
		/// <summary>
		/// Enum values match by exact, case-sensitive text; an unrecognised value leaves the field
		/// as it was, and a later element overrides an earlier one.
		/// </summary>
		public void ParseProjectProperties( ProjectProps pp, XmlNode xmlNodes )
		{
			XmlNode node = xmlNodes.FirstChild;

			for( ; node != null; node = node.NextSibling )
			{
				if ( node.Name == "HTMLFileName" )
					pp.HTMLFilename = node.InnerText.ToString();
				if ( node.Name == "ComponentTarget" )
				{
					string strComponentTarget = node.InnerText;
					if ( strComponentTarget == "HierarchicalTree" )
						pp.componentTarget = ComponentTarget.HierarchicalTree;
					if ( strComponentTarget == "ClassicTree" )
						pp.componentTarget = ComponentTarget.ClassicTree;
					if ( strComponentTarget == "HorizontalMenu" )
						pp.componentTarget = ComponentTarget.HorizontalMenu;
					if ( strComponentTarget == "VerticalMenu" )
						pp.componentTarget = ComponentTarget.VerticalMenu;
					if ( strComponentTarget == "PopupMenu" )
						pp.componentTarget = ComponentTarget.PopupMenu;
				}
				if ( node.Name == "BrowserTarget" )
				{
					string strBrowserTarget = node.InnerText;
					if ( strBrowserTarget == "Auto" )
						pp.browserTarget = BrowserTarget.Auto;
					if ( strBrowserTarget == "UpLevel" )
						pp.browserTarget = BrowserTarget.UpLevel;
					if ( strBrowserTarget == "DownLevel" )
						pp.browserTarget = BrowserTarget.DownLevel;
				}
			}

		}
		
		public void ParseProperties( bool bParseStyles,
									 bool bParseNodes,
									 RenderProps rp, 
									 XmlNode xmlNodes )
		{
			XmlNode node = xmlNodes.FirstChild;
			// Defaults are set before reading, so a missing Expandable or RenderAnchors element
			// means true and a missing Editable means false.
			rp.Expandable = true;
			rp.RenderAnchors = true;

			rp.Editable = false;

			for( ; node != null; node = node.NextSibling )
			{
				// A separate if rather than part of the chain below, so a Name element is tested
				// against the other names too without effect.
				if ( bParseNodes && node.Name == "Name" )
					rp.Name = node.InnerText.ToString();
				if ( node.Name == "Indentation" )
					rp.Indentation = Convert.ToInt16( node.InnerText );
				else if ( node.Name == "CellPadding" )
					rp.CellPadding = Convert.ToInt16( node.InnerText );
				else if ( node.Name == "Margin" )
				{
					Margin m = ParseMargin( node );
					rp.NodeMargins = m;
				}
				else if ( node.Name == "Padding" )
				{
					Padding m = ParsePadding( node );
					rp.NodePaddings = m;
				}
				else if ( node.Name == "CellSpacing" )
					rp.CellSpacing = Convert.ToInt16( node.InnerText );
				else if ( node.Name == "Expandable" )
					rp.Expandable = Convert.ToBoolean( node.InnerText );
				else if ( node.Name == "RenderAnchors" )
					rp.RenderAnchors = Convert.ToBoolean( node.InnerText );
				else if ( node.Name == "ExpandImage" )
				{
					// The marker text igNoImage clears the expand image; CollapseImage has no such
					// marker and is always taken as given.
					if ( node.InnerText.ToString() == "igNoImage" )
						rp.ExpandImage = null;
					else
						rp.ExpandImage = node.InnerText.ToString();
				}
				else if ( node.Name == "CollapseImage" )
					rp.CollapseImage = node.InnerText.ToString();
				else if ( node.Name == "ImageDirectory" )
					rp.ImageDirectory = node.InnerText.ToString();
				else if ( node.Name == "Editable" )
					rp.Editable = true;

				// also parse strings in this method
				if( bParseStyles )
				{
					if ( node.Name == "CssClass" )
						rp.CssClass = node.InnerText.ToString();
					else if ( node.Name == "IslandClass" )
						rp.DefaultIslandClass = node.InnerText.ToString();
					else if ( node.Name == "HiliteClass" )
						rp.HiliteClass = node.InnerText.ToString();
					else if ( node.Name == "HoverClass" )
						rp.HoverClass = node.InnerText.ToString();
					else if ( node.Name == "DefaultItemClass" )
						rp.DefaultItemClass = node.InnerText.ToString();
					else if ( node.Name == "DefaultImage" )
						rp.DefaultImage = node.InnerText.ToString();
					// also parse Style from here
					else if ( node.Name == "Style" )
					{
						Style s = ParseStyle( node );
						rp.Style = s;
					}
				}
			}
		}
		
		public void ParseNodes( Nodes nodes, XmlNode xmlNodes )
		{
			ParseLeafs( nodes, xmlNodes, false );
		}
		public void ParseItems( Items nodes, XmlNode xmlNodes )
		{
			ParseLeafs( nodes, xmlNodes, true );
		}
		/// <summary>
		/// Builds one Item or Node per Node child and recurses through nested Nodes elements to any
		/// depth.
		/// </summary>
		public void ParseLeafs( Leafs nodes, XmlNode xmlNodes, bool bIsMenu )
		{
			XmlNode node = xmlNodes.FirstChild;
			// The loop ends at the first child not named Node, so any later siblings, Node or not,
			// are ignored.
			for( ; node != null && node.Name == "Node"; node = node.NextSibling )
			{
				Leaf leaf;
				if ( bIsMenu)
					leaf = new Item();
				else
					leaf = new Node();
				// The leaf is added before its fields are read, so the collection keeps document
				// order regardless of what follows.
				nodes.Add(leaf);

				XmlNode node2 = node.FirstChild;
				for( ; node2 != null; node2 = node2.NextSibling )
				{
					if ( node2.Name == "Text" )
						leaf.Text = node2.InnerText;
					else if ( node2.Name == "Url" )
						leaf.TargetUrl = node2.InnerText;
					else if ( node2.Name == "Target" )
						leaf.TargetFrame = node2.InnerText;
					else if ( node2.Name == "Image" )
						leaf.ImageUrl = node2.InnerText;
					else if ( node2.Name == "CssClass" )
						leaf.CssClass = node2.InnerText;
					else if ( node2.Name == "IslandClass" )
						leaf.IslandClass = node2.InnerText;
					else if ( node2.Name == "HoverClass" )
						leaf.HoverClass = node2.InnerText;
					else if ( node2.Name == "Style" )
					{
						Style s = ParseStyle( node2 );
						leaf.Style = s;
					}
					else if ( ! bIsMenu )
					{
						Node n = (Node) leaf;
						if ( node2.Name == "HiliteClass" )
							n.HiliteClass = node2.InnerText;
						else if ( node2.Name == "Expanded" )
							n.Expanded = Convert.ToBoolean( node2.InnerText );
						else if ( node2.Name == "Margin" )
						{
							n.Margin = ParseMargin( node2 );
						}
						else if ( node2.Name == "Padding" )
						{
							n.Padding = ParsePadding( node2 );
						}
						else if ( node2.Name == "DataKey" )
							n.DataKey = node2.InnerText;
					}

					// Recurse on the child nodes
					if( node2.Name == "Nodes" )
					{
						if ( bIsMenu)
						{
							Item item = (Item) leaf;
							ParseItems( item.Items, node2 );
						}
						else
						{
							Node n = (Node) leaf;
							ParseNodes( n.Nodes, node2 );
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Each parsed Style is added under its own CssClass text as the key.
		/// </summary>
		public void ParseStyles( Styles styles, XmlNode xmlNodes )
		{
			XmlNode xnStyle = xmlNodes.FirstChild;
			for( ; xnStyle != null; xnStyle = xnStyle.NextSibling )
			{
				if( xnStyle.Name == "Style" )
				{
					Style s = ParseStyle( xnStyle );
					styles.Add( s.CssClass, s );
				}
			}
		}

		/// <summary>
		/// Returns null when the element has no children at all; otherwise a new Style with only
		/// the listed properties set.
		/// </summary>
		public Style ParseStyle( XmlNode xmlStyle )
		{
			Style istyle = null;
			XmlNode xnStyleProps = xmlStyle.FirstChild;

			if ( xnStyleProps != null )
			{
				istyle = new Style();
				for( ; xnStyleProps != null; xnStyleProps = xnStyleProps.NextSibling )
				{
					if ( xnStyleProps.Name == "CssClass" )
						istyle.CssClass = xnStyleProps.InnerText;

					else if ( xnStyleProps.Name == "BackColor" )
						istyle.BackColor = Color.FromArgb(Convert.ToInt32(xnStyleProps.InnerText) );

					else if ( xnStyleProps.Name == "ForeColor" )
						istyle.ForeColor = Color.FromArgb(Convert.ToInt32(xnStyleProps.InnerText) );

					else if ( xnStyleProps.Name == "BorderColor" )
						istyle.BorderColor = Color.FromArgb(Convert.ToInt32(xnStyleProps.InnerText) );

					else if ( xnStyleProps.Name == "BorderWidth" )
					{
						// Unit parses text such as "2px" or "10%"; invalid text throws.
						istyle.BorderWidth = new Unit( xnStyleProps.InnerText );
					}
					else if ( xnStyleProps.Name == "BorderStyle" )
					{
						string strBorderStyle = xnStyleProps.InnerText;
						// Unmatched border style text leaves BorderStyle unchanged.
						if ( strBorderStyle == "None" )
							istyle.BorderStyle = BorderStyle.None;
						if ( strBorderStyle == "Dotted" )
							istyle.BorderStyle = BorderStyle.Dotted;
						if ( strBorderStyle == "Dashed" )
							istyle.BorderStyle = BorderStyle.Dashed;
						if ( strBorderStyle == "Solid" )
							istyle.BorderStyle = BorderStyle.Solid;
						if ( strBorderStyle == "Double" )
							istyle.BorderStyle = BorderStyle.Double;
						if ( strBorderStyle == "Groove" )
							istyle.BorderStyle = BorderStyle.Groove;
						if ( strBorderStyle == "Ridge" )
							istyle.BorderStyle = BorderStyle.Ridge;
						if ( strBorderStyle == "Inset" )
							istyle.BorderStyle = BorderStyle.Inset;
						if ( strBorderStyle == "Outset" )
							istyle.BorderStyle = BorderStyle.Outset;
					}
					else if ( xnStyleProps.Name == "BackgroundImage" )
						istyle.BackgroundImage = xnStyleProps.InnerText;

					else if ( xnStyleProps.Name == "CustomRules" )
						istyle.CustomRules = xnStyleProps.InnerText;

					else if ( xnStyleProps.Name == "Font" )
					{
						ParseFont( istyle, xnStyleProps );
					}
					else if ( xnStyleProps.Name == "Height" )
					{
						istyle.Height = new Unit( xnStyleProps.InnerText );
					}
					else if ( xnStyleProps.Name == "Width" )
					{
						istyle.Width = new Unit( xnStyleProps.InnerText );
					}
					else if ( xnStyleProps.Name == "Margin" )
					{
						istyle.Margin = ParseMargin( xnStyleProps );
					}
					else if ( xnStyleProps.Name == "Padding" )
					{
						istyle.Padding = ParsePadding( xnStyleProps );
					}
					else if ( xnStyleProps.Name == "Cursor" )
					{
						istyle.Cursor = xnStyleProps.InnerText;
					}
				}
			}
			return istyle;
		}

		/// <summary>
		/// Returns null for an empty element; sides that are not listed keep the defaults of a new
		/// Margin.
		/// </summary>
		public Margin ParseMargin( XmlNode xmlMargin )
		{
			Margin imargin = null;
			XmlNode node = xmlMargin.FirstChild;

			if ( node != null )
			{
				imargin = new Margin();
				for( ; node != null; node = node.NextSibling )
				{
					if ( node.Name == "Top" )
						imargin.Top = new Unit( node.InnerText );

					else if ( node.Name == "Left" )
						imargin.Left = new Unit( node.InnerText );

					else if ( node.Name == "Right" )
						imargin.Right = new Unit( node.InnerText );

					else if ( node.Name == "Bottom" )
						imargin.Bottom = new Unit( node.InnerText );
				}
			}
			return imargin;
		}

		/// <summary>
		/// Same as ParseMargin but builds a Padding; null for an empty element.
		/// </summary>
		public Padding ParsePadding( XmlNode xmlPadding )
		{
			Padding imargin = null;
			XmlNode node = xmlPadding.FirstChild;

			if ( node != null )
			{
				imargin = new Padding();
				for( ; node != null; node = node.NextSibling )
				{
					if ( node.Name == "Top" )
						imargin.Top = new Unit( node.InnerText );

					else if ( node.Name == "Left" )
						imargin.Left = new Unit( node.InnerText );

					else if ( node.Name == "Right" )
						imargin.Right = new Unit( node.InnerText );

					else if ( node.Name == "Bottom" )
						imargin.Bottom = new Unit( node.InnerText );
				}
			}
			return imargin;
		}
		
		/// <summary>
		/// Writes into the style's existing Font, so style.Font must be non-null.
		/// </summary>
		public void ParseFont( Style style, XmlNode xmlNode )
		{
			XmlNode node = xmlNode.FirstChild;

			if ( node != null )
			{
				for( ; node != null; node = node.NextSibling )
				{
					if ( node.Name == "Name" )
					{
						style.Font.Name = node.InnerText;
					}
					else if ( node.Name == "Names" )
					{
						XmlNode nodeName = node.FirstChild;
						// Each Names child's text goes into the existing Names array by position,
						// starting at index 0 in document order.
						for ( int i=0; nodeName != null; nodeName = nodeName.NextSibling, i++ )
						{
							style.Font.Names[i] = nodeName.InnerText;
						}
					}
					else if ( node.Name == "Bold" )
						style.Font.Bold = Convert.ToBoolean( node.InnerText );

					else if ( node.Name == "Italic" )
						style.Font.Italic = Convert.ToBoolean( node.InnerText );

					else if ( node.Name == "Underline" )
						style.Font.Underline = Convert.ToBoolean( node.InnerText );

					else if ( node.Name == "Overline" )
						style.Font.Overline = Convert.ToBoolean( node.InnerText );

					else if ( node.Name == "Strikeout" )
						style.Font.Strikeout = Convert.ToBoolean( node.InnerText );

					else if ( node.Name == "Size" )
						style.Font.Size = new FontUnit( node.InnerText );
				}
			}
		}

		/// <summary>
		/// Level properties may appear before or after Number: values seen first are held in locals
		/// and copied onto the level when Number appears, and later values go straight onto it.
		/// </summary>
		public void ParseLevels( Levels levels, XmlNode xmlNodes )
		{
			XmlNode xnLevel = xmlNodes.FirstChild;
			while ( xnLevel != null )
			{
				if ( xnLevel.Name == "Level" )
				{
					XmlNode xnLevelProps = xnLevel.FirstChild;
					string levelID = null;
					string levelClass = null;
					string levelImage = null;
					string levelHover = null;
					string levelHilite = null;
					string levelIsland = null;
					string relName = null;
					string colName = null;
					Level il = null;

					while( xnLevelProps != null )
					{
						if ( xnLevelProps.Name ==  "Number" )
						{
							levelID = xnLevelProps.InnerText;
							// For example LevelClass "a", then Number "2", then LevelImage "x":
							// levels[2] gets LevelClass "a" at Number and LevelImage "x" after;
							// its other five fields are set to null.
							int iLevel = Convert.ToInt16(levelID);
							// Number copies all seven held values, null for those not yet seen, so
							// it overwrites anything the level already had.
							il = levels[iLevel];
							il.ColumnName = colName;
							il.LevelClass = levelClass;
							il.LevelHoverClass = levelHover;
							il.LevelHiliteClass = levelHilite;
							il.LevelImage = levelImage;
							il.LevelIslandClass = levelIsland;
							il.RelationName = relName;
						}
						else if ( xnLevelProps.Name == "LevelClass" )
						{
							levelClass = xnLevelProps.InnerText;
							if ( il != null )
								il.LevelClass = levelClass;
						}
						else if ( xnLevelProps.Name == "IslandClass" )
						{
							levelIsland = xnLevelProps.InnerText;
							if ( il != null )
								il.LevelIslandClass = levelIsland;
						}
						else if ( xnLevelProps.Name == "LevelImage" )
						{
							levelImage = xnLevelProps.InnerText;
							if ( il != null )
								il.LevelImage = levelImage;
						}
						else if ( xnLevelProps.Name == "LevelHiliteClass" )
						{
							levelHilite = xnLevelProps.InnerText;
							if ( il != null )
								il.LevelHiliteClass = levelHilite;
						}
						else if ( xnLevelProps.Name == "LevelHoverClass" )
						{
							levelHover = xnLevelProps.InnerText;
							if ( il != null )
								il.LevelHoverClass = levelHover;
						}
						else if ( xnLevelProps.Name == "ColumnName" )
						{
							colName = xnLevelProps.InnerText;
							if ( il != null )
								il.ColumnName = colName;
						}
						else if ( xnLevelProps.Name == "RelationName" )
						{
							relName = xnLevelProps.InnerText;
							if ( il != null )
								il.RelationName = relName;
						}
						// Properties that come before a Number in a Level with no Number are never
						// applied.
						xnLevelProps = xnLevelProps.NextSibling;
					}
				}
				xnLevel = xnLevel.NextSibling;
			}
		}

		/// <summary>
		/// Parses only the nodes of the transformed output; styles and tree properties are not read
		/// on this path.
		/// </summary>
		internal void ReadTransformedXmlFile( string sXslTemplate,
							  string sXmlFilename,
							  ProjectProps pp,
							  RenderProps rp )
		{
			XslTransform xslTrans = new XslTransform();
			XmlTextReader xmlSource = null;

			try 
			{
				xslTrans.Load( sXslTemplate );

				xmlSource = new XmlTextReader( sXmlFilename );
				xmlSource.XmlResolver = null;
				XPathDocument xmlDoc = new XPathDocument( xmlSource );
				// XPathDocument reads the whole source into memory, so the file reader can be
				// closed before the transform runs.
				xmlSource.Close();
				// Transform with null arguments passes no stylesheet parameters and returns a
				// reader over the output.
				XmlReader xmlRead = (XmlReader) xslTrans.Transform( xmlDoc, null );
				XmlDocument xmlFinalXml = new XmlDocument();
 
				xmlFinalXml.Load( xmlRead );
				xmlRead.Close();
				// Nodes are parsed, so pp must be non-null for the IsMenu check.
				ReadXmlDoc( true, false, xmlFinalXml, pp, rp );
			}
			catch ( Exception e )
			{
				if ( xmlSource != null )
					xmlSource.Close();
				throw e;
			}
		}
	}
}
