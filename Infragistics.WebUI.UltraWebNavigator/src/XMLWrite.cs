/*
 * Turns the settings and item hierarchy of a tree or menu, held in ProjectProps and RenderProps,
 * into an XML file. WriteXmlFile builds an XmlDocument in memory: a declaration, an
 * InfragisticsServerTree root, and one element named after rp.Name. Two flags decide which
 * sections go under that element: project and tree properties, styles and levels, or the nested
 * Nodes hierarchy. Each helper takes a parent XmlNode and the owning XmlDocument, creates elements
 * through that document and appends them under the parent. WriteStyle, WriteMargin and
 * WritePadding attach their element only if it gained a child, and any exception while writing is
 * shown in a message box instead of being thrown.
 */
namespace Infragistics.WebUI.UltraWebNavigator
{
	using System;
	using System.Xml;
	using System.Windows.Forms;
	using System.Drawing;
	using System.Web.UI;
	using System.Web.UI.WebControls;

	/// <summary>
	/// Summary description for CreateXmlFile.
	/// The functionalilty of this class should be used by the Navigator
	/// and provided functionaliy should be tweaked to suit it.
	/// </summary>
	public class XmlWrite
	{
	
		/// <summary>
		/// Holds no state; every writer method works only on the arguments it is given, so one
		/// instance can be reused for many writes.
		/// </summary>
		public XmlWrite()
		{	
		}

		/// <summary>
		/// bWriteStyles selects the ProjectProperties, TreeProperties, Styles and Levels sections,
		/// and bWriteNodes selects the Nodes section; with both false the file still holds the
		/// declaration, the root and an empty rp.Name element.
		/// </summary>
		public void WriteXmlFile( bool bWriteStyles, bool bWriteNodes, string filename, ProjectProps pp, RenderProps rp)
		{
			//Xmldocument is the file that has the structure that we will loop through and write
			// to an xmlfile
			XmlDocument rootDoc = new XmlDocument();

			//Here we will use the file name specified by the user and pass it to the XmlTextWriter.
			// We want to open the file for writing.
			XmlTextWriter xmlWrite = null;
			
			try
			{

				// A null encoding makes the writer default to UTF-8, matching the utf-8
				// declaration created next; the file is opened here, before any content exists.
				xmlWrite = new XmlTextWriter(filename,null);
			

				// Here we are creating a document node.  This particular node is how we specify
				// that we want to create an XML file.
				XmlNode docNode = rootDoc.CreateXmlDeclaration("1.0", "utf-8", "yes");				
				// The declaration has to be the first child of the document, so it is appended
				// before the root element.
				rootDoc.AppendChild(docNode);
							
			
				//This is the head of the XML document.
				XmlNode rootNode = rootDoc.CreateElement("","InfragisticsServerTree","");
				// XmlVersion is written as the fixed value 1.0 on every write, whatever the flags
				// are.
				XmlAttribute attrNode = rootDoc.CreateAttribute("XmlVersion");
				attrNode.Value= "1.0";
				rootNode.Attributes.Append(attrNode);
				// An XmlDocument allows only one element child, so every later section hangs below
				// rootNode.
				rootDoc.AppendChild(rootNode);				

				
				//Use root name, the name of the tree or menu
				XmlNode treeNode = rootDoc.CreateElement("",rp.Name,"");

				// rp.Name becomes an element name here, so it must be a valid XML name for the
				// write to succeed; a failure lands in the catch below.
				rootNode.AppendChild(treeNode);

				// Sections appear under the named element in call order: ProjectProperties,
				// TreeProperties, Styles, Levels, and then Nodes.
				if (bWriteStyles)
				{
					WriteProjectProperties(pp, treeNode, rootDoc);

					//write out the tree properties
					WriteTreeProperties(rp, treeNode, rootDoc);

					//write out the styles
					WriteStyles(rp.Styles, treeNode, rootDoc);

					//write out the levels
					WriteLevels(rp.Levels, treeNode, rootDoc);
				}
				// pp.IsMenu() tells WriteLeafs whether to treat each leaf as a tree Node and write
				// the tree-only fields.
				if(bWriteNodes)
				{
					//write out the leafs
					WriteLeafs(rp.Leafs, rp.Styles, rp.Levels, treeNode, rootDoc, pp.IsMenu());
				}

				// Nothing is written to the file until the whole document has been built in
				// memory.
				rootDoc.WriteContentTo(xmlWrite);

				xmlWrite.Flush();
				xmlWrite.Close();

			}
			catch( Exception exWriteXml )
			{
				// Any failure, including failure to open the file, is shown as the full exception
				// text in a modal error box and then swallowed, so the caller gets no return value
				// or exception to tell it the write failed.
				string errorMsg = exWriteXml.ToString();
				// xmlWrite is still null if the constructor itself threw, so the writer is closed
				// only when it was actually opened.
				if (xmlWrite != null)
					xmlWrite.Close();
				MessageBox.Show(errorMsg,"",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return;
			}

		}// end WriteXml

		//We write out the project properties here, this info is hooked in with the UI and does not need
		// to be accessed otherwise.
		public void WriteProjectProperties(ProjectProps pp, XmlNode currNode, XmlDocument xmlDoc)
		{
			// Create a child to currNode
			XmlNode treeChildNode = xmlDoc.CreateElement("","ProjectProperties","");
			// The ProjectProperties element is attached even if the optional file name is missing,
			// because ComponentTarget and BrowserTarget are always written.
			currNode.AppendChild(treeChildNode);

			XmlNode treePropsHTMLFileNameChild;					
			// HTMLFileName is omitted when null or empty.
			if (pp.HTMLFilename != null && pp.HTMLFilename.Length > 0)
			{
				treePropsHTMLFileNameChild = xmlDoc.CreateElement("","HTMLFileName","");
				treePropsHTMLFileNameChild.InnerText = pp.HTMLFilename;
				treeChildNode.AppendChild(treePropsHTMLFileNameChild);
			}

			XmlNode treePropsComponentTargetChild;	
			treePropsComponentTargetChild = xmlDoc.CreateElement("","ComponentTarget","");
			// Both targets are stored as their ToString() text.
			treePropsComponentTargetChild.InnerText = pp.componentTarget.ToString();
			treeChildNode.AppendChild(treePropsComponentTargetChild);

			XmlNode treePropsBrowserTargetChild;	
			treePropsBrowserTargetChild = xmlDoc.CreateElement("","BrowserTarget","");
			treePropsBrowserTargetChild.InnerText = pp.browserTarget.ToString();
			treeChildNode.AppendChild(treePropsBrowserTargetChild);
		}

		/// <summary>
		/// Each string setting is written only when non-empty. Indentation, CellPadding and
		/// CellSpacing are always written as ToString() text. Expandable and RenderAnchors are
		/// written only when false, and Editable only when true.
		/// </summary>
		public void WriteTreeProperties(RenderProps rp, XmlNode currNode, XmlDocument xmlDoc)
		{
			// Create a child to currNode
			XmlNode treeChildNode = xmlDoc.CreateElement("","TreeProperties","");
			currNode.AppendChild(treeChildNode);
	
			// Create a child to childNode now we are writing properties
			XmlNode treePropsCSSChild;										
			if (rp.CssClass != null && rp.CssClass.Length > 0)
			{
				treePropsCSSChild = xmlDoc.CreateElement("","CssClass","");
				treePropsCSSChild.InnerText = rp.CssClass;
				treeChildNode.AppendChild(treePropsCSSChild);
			}
			
			XmlNode treePropsIslandClassChild;				
			if (rp.DefaultIslandClass != null && rp.DefaultIslandClass.Length > 0)
			{
				treePropsIslandClassChild = xmlDoc.CreateElement("","IslandClass","");
				treePropsIslandClassChild.InnerText = rp.DefaultIslandClass;
				treeChildNode.AppendChild(treePropsIslandClassChild);
			}

			XmlNode treePropsNameChild;					
			if (rp.Name != null && rp.Name.Length > 0)
			{
				treePropsNameChild = xmlDoc.CreateElement("","Name","");
				treePropsNameChild.InnerText = rp.Name;
				treeChildNode.AppendChild(treePropsNameChild);
			}

			XmlNode treePropsIndentationChild;	
			treePropsIndentationChild = xmlDoc.CreateElement("","Indentation","");
			treePropsIndentationChild.InnerText = rp.Indentation.ToString();
			treeChildNode.AppendChild(treePropsIndentationChild);
		
			XmlNode treePropsCellPaddingChild;	
			treePropsCellPaddingChild = xmlDoc.CreateElement("","CellPadding","");
			treePropsCellPaddingChild.InnerText = rp.CellPadding.ToString();
			treeChildNode.AppendChild(treePropsCellPaddingChild);
		
			XmlNode treePropsCellSpacingChild;	
			treePropsCellSpacingChild = xmlDoc.CreateElement("","CellSpacing","");
			treePropsCellSpacingChild.InnerText = rp.CellSpacing.ToString();
			treeChildNode.AppendChild(treePropsCellSpacingChild);
		
			XmlNode treePropsExpandImageChild;		
			// ExpandImage is never omitted: an empty value is written as the literal igNoImage,
			// while an empty CollapseImage is simply left out.
			if (rp.ExpandImage != null && rp.ExpandImage.Length >0)
			{
				treePropsExpandImageChild = xmlDoc.CreateElement("","ExpandImage","");
				treePropsExpandImageChild.InnerText = rp.ExpandImage;
				treeChildNode.AppendChild(treePropsExpandImageChild);
			} else {
				treePropsExpandImageChild = xmlDoc.CreateElement("","ExpandImage","");
				treePropsExpandImageChild.InnerText = "igNoImage";
				treeChildNode.AppendChild(treePropsExpandImageChild);
			}

			XmlNode treePropsCollapseImageChild;									
			if (rp.CollapseImage != null && rp.CollapseImage.Length > 0)
			{
				treePropsCollapseImageChild = xmlDoc.CreateElement("","CollapseImage","");
				treePropsCollapseImageChild.InnerText = rp.CollapseImage;
				treeChildNode.AppendChild(treePropsCollapseImageChild);
			}
		
			XmlNode treePropsImageDirectoryChild;	
			if (rp.ImageDirectory != null && rp.ImageDirectory.Length > 0)
			{
				treePropsImageDirectoryChild = xmlDoc.CreateElement("","ImageDirectory","");
				treePropsImageDirectoryChild.InnerText = rp.ImageDirectory;
				treeChildNode.AppendChild(treePropsImageDirectoryChild);
			}
		
			XmlNode treePropsHiliteClassChild;				
			if (rp.HiliteClass != null && rp.HiliteClass.Length > 0)
			{
				treePropsHiliteClassChild = xmlDoc.CreateElement("","HiliteClass","");
				treePropsHiliteClassChild.InnerText = rp.HiliteClass;
				treeChildNode.AppendChild(treePropsHiliteClassChild);
			}

			XmlNode treePropsHoverClassChild;					
			if (rp.HoverClass != null && rp.HoverClass.Length > 0)
			{
				treePropsHoverClassChild = xmlDoc.CreateElement("","HoverClass","");
				treePropsHoverClassChild.InnerText = rp.HoverClass;
				treeChildNode.AppendChild(treePropsHoverClassChild);
			}

			XmlNode treePropsDefaultItemClassChild;				
			if (rp.DefaultItemClass != null && rp.DefaultItemClass.Length > 0)
			{
				treePropsDefaultItemClassChild = xmlDoc.CreateElement("","DefaultItemClass","");
				treePropsDefaultItemClassChild.InnerText = rp.DefaultItemClass;
				treeChildNode.AppendChild(treePropsDefaultItemClassChild);
			}
		
			XmlNode treePropsDefaultImageChild;			
			if (rp.DefaultImage != null && rp.DefaultImage.Length > 0)
			{
				treePropsDefaultImageChild = xmlDoc.CreateElement("","DefaultImage","");
				treePropsDefaultImageChild.InnerText = rp.DefaultImage;
				treeChildNode.AppendChild(treePropsDefaultImageChild);
			}

			if (!rp.Expandable)
			{
				XmlNode treePropsNoExpandChild;
				treePropsNoExpandChild = xmlDoc.CreateElement("","Expandable","");
				treePropsNoExpandChild.InnerText = "false";
				treeChildNode.AppendChild(treePropsNoExpandChild);
			
			}

			if (!rp.RenderAnchors)
			{
				XmlNode treePropsNoAnchors;
				treePropsNoAnchors = xmlDoc.CreateElement("","RenderAnchors","");
				treePropsNoAnchors.InnerText = "false";
				treeChildNode.AppendChild(treePropsNoAnchors);
			}

			if (rp.Editable)
			{
				XmlNode treePropsEditable;
				treePropsEditable = xmlDoc.CreateElement("","Editable","");
				treePropsEditable.InnerText = "true";
				treeChildNode.AppendChild(treePropsEditable);
			}
			
			// Node margins and paddings are passed on only when their ToString() is non-empty;
			// WriteMargin and WritePadding still drop the element if no side is set.
			if (rp.NodeMargins.ToString().Length >0)
				WriteMargin(rp.NodeMargins, treeChildNode, xmlDoc);
			if (rp.NodePaddings.ToString().Length>0)
				WritePadding(rp.NodePaddings, treeChildNode, xmlDoc);

			// The tree-level style goes last inside TreeProperties and leaves no element if none
			// of its fields is set.
			WriteStyle(rp.Style, treeChildNode, xmlDoc);
		}

		/// <summary>
		/// Writes one Nodes element and then one Node element per leaf in index order, recursing
		/// into each leaf's children so that the XML nesting mirrors the item hierarchy.
		/// </summary>
		public void WriteLeafs(Leafs leafs, Styles styles, Levels levels, XmlNode currNode, XmlDocument xmlDoc, bool bIsMenu)
		{
			// Create a node for the nodes
			XmlNode leafsNode = xmlDoc.CreateElement("","Nodes","");
			// The Nodes element is attached even when leafs is empty.
			currNode.AppendChild(leafsNode);
			for (int i = 0; i < leafs.Count; i++)
			{
				// get this leaf and write out the props
				// note that we do not write out the leafs collection
				Leaf currLeaf = leafs.index(i);

				// create a node for the leaf
				XmlNode leafNode = xmlDoc.CreateElement("","Node","");
				leafsNode.AppendChild(leafNode);

				XmlNode leafPropertyChild;

				// write out props
				// write out text
				leafPropertyChild = xmlDoc.CreateElement("","Text","");
				// Text is always written, even when empty; every other leaf string is written only
				// when non-empty.
				leafPropertyChild.InnerText = currLeaf.Text;
				leafNode.AppendChild(leafPropertyChild);

				if (currLeaf.CssClass != null && currLeaf.CssClass.Length > 0)
				{
					leafPropertyChild = xmlDoc.CreateElement("","CssClass","");
					leafPropertyChild.InnerText = currLeaf.CssClass;
					leafNode.AppendChild(leafPropertyChild);
				}

				if (currLeaf.IslandClass != null && currLeaf.IslandClass.Length > 0)
				{
					leafPropertyChild = xmlDoc.CreateElement("","IslandClass","");
					leafPropertyChild.InnerText = currLeaf.IslandClass;
					leafNode.AppendChild(leafPropertyChild);
				}

				if (currLeaf.HoverClass != null && currLeaf.HoverClass.Length > 0)
				{
					leafPropertyChild = xmlDoc.CreateElement("","HoverClass","");
					leafPropertyChild.InnerText = currLeaf.HoverClass;
					leafNode.AppendChild(leafPropertyChild);
				}
				
				if (currLeaf.TargetUrl != null && currLeaf.TargetUrl.Length > 0)
				{
					// Leaf properties are stored under shorter names: TargetUrl as Url,
					// TargetFrame as Target, ImageUrl as Image.
					leafPropertyChild = xmlDoc.CreateElement("","Url","");
					leafPropertyChild.InnerText = currLeaf.TargetUrl;
					leafNode.AppendChild(leafPropertyChild);
				}

				if (currLeaf.TargetFrame != null && currLeaf.TargetFrame.Length > 0)
				{
					leafPropertyChild = xmlDoc.CreateElement("","Target","");
					leafPropertyChild.InnerText = currLeaf.TargetFrame;
					leafNode.AppendChild(leafPropertyChild);
				}

				if (currLeaf.ImageUrl != null && currLeaf.ImageUrl.Length > 0)
				{
					leafPropertyChild = xmlDoc.CreateElement("","Image","");
					leafPropertyChild.InnerText = currLeaf.ImageUrl;
					leafNode.AppendChild(leafPropertyChild);
				}		

				// write out style info for the node
				if (currLeaf.Style != null)
				{
					// The leaf style follows the string fields and is omitted entirely when none
					// of its fields is set.
					WriteStyle(currLeaf.Style, leafNode, xmlDoc);
				}
				


				if (!bIsMenu)
				{
					// When writing a tree, every leaf must be a Node; any other type makes the
					// cast throw, and WriteXmlFile reports that in its error box.
					Node currTreeNode = (Node)currLeaf;
					if (currTreeNode.HiliteClass != null && currTreeNode.HiliteClass.Length > 0)
					{
						leafPropertyChild = xmlDoc.CreateElement("","HiliteClass","");
						leafPropertyChild.InnerText = currTreeNode.HiliteClass;
						leafNode.AppendChild(leafPropertyChild);
					}
					// Expanded is written only when true, so its absence means collapsed.
					if (currTreeNode.Expanded)
					{
						leafPropertyChild = xmlDoc.CreateElement("","Expanded","");
						leafPropertyChild.InnerText = "true";
						leafNode.AppendChild(leafPropertyChild);
					}

						// Tree node margin and padding go directly under the Node element, after
						// any Style element.
						if (currTreeNode.Margin.ToString().Length > 0)
							WriteMargin(currTreeNode.Margin, leafNode, xmlDoc);
						if (currTreeNode.Padding.ToString().Length>0)
							WritePadding(currTreeNode.Padding, leafNode, xmlDoc);
				}


				// write out chilren child nodes
				if (currLeaf.FirstLeaf != null)
				{
					// Children are fetched only when FirstLeaf shows there is at least one, so
					// childless leaves get no nested Nodes element and the recursion depth equals
					// the tree depth.
					WriteLeafs(currLeaf.GetChildren(), styles, levels, leafNode, xmlDoc, bIsMenu);
				}
			} // end for
		}

		/// <summary>
		/// Always adds a Styles element, then one Style per entry in index order. WriteStyle skips
		/// entries with no set field, so there can be fewer Style elements than styles.Count, and
		/// their positions need not match the indexes.
		/// </summary>
		public void WriteStyles(Styles styles, XmlNode currNode, XmlDocument xmlDoc)
		{	
			// create a style node
			XmlNode stylesNode = xmlDoc.CreateElement("","Styles","");
			currNode.AppendChild(stylesNode);
			for (int i = 0; i < styles.Count; i++)
			{
				// get the style
				Style curStyle = styles[i];
				
				WriteStyle(curStyle, stylesNode, xmlDoc);
			}
		}

		/// <summary>
		/// Each side is written as Unit.ToString() text only when it differs from Unit.Empty, in
		/// the order Top, Left, Right, Bottom. For example, Top 5px and Left 2px give a Margin
		/// element with those two children, and four empty sides give no element at all.
		/// </summary>
		public void WriteMargin(Margin margin, XmlNode xmlParent, XmlDocument xmlDoc)
		{
			XmlNode currParent;
			
			// create a margin node, attach to the parent if it has children
			XmlNode marginNode = xmlDoc.CreateElement("","Margin","");
					
			// margin Top
			if (margin.Top != Unit.Empty)
			{
				currParent = xmlDoc.CreateElement("","Top","");
				currParent.InnerText = margin.Top.ToString();
				marginNode.AppendChild(currParent);
			}

			// margin left
			if (margin.Left != Unit.Empty)
			{
				currParent = xmlDoc.CreateElement("","Left","");
				currParent.InnerText = margin.Left.ToString();
				marginNode.AppendChild(currParent);
			}
						
			// margin right
			if (margin.Right != Unit.Empty)
			{
				currParent = xmlDoc.CreateElement("","Right","");
				currParent.InnerText = margin.Right.ToString();
				marginNode.AppendChild(currParent);

			}
			
			// margin bottom
			if (margin.Bottom != Unit.Empty)
			{
				currParent = xmlDoc.CreateElement("","Bottom","");
				currParent.InnerText = margin.Bottom.ToString();
				marginNode.AppendChild(currParent);
			}

			// The Margin element is attached only after every side has been checked, so a margin
			// with no set side leaves the parent unchanged.
			if (marginNode.FirstChild != null)
				xmlParent.AppendChild(marginNode);
		}

		/// <summary>
		/// Follows the same scheme as WriteMargin, building a Padding element that is attached only
		/// if at least one side differs from Unit.Empty.
		/// </summary>
		public void WritePadding(Padding padding, XmlNode xmlParent, XmlDocument xmlDoc)
		{
			XmlNode currParent;
			
			// create a padding node, attach to the parent if it has children
			XmlNode paddingNode = xmlDoc.CreateElement("","Padding","");
					
			// padding Top
			if (padding.Top != Unit.Empty)
			{
				currParent = xmlDoc.CreateElement("","Top","");
				currParent.InnerText = padding.Top.ToString();
				paddingNode.AppendChild(currParent);
			}

			// padding left
			if (padding.Left != Unit.Empty)
			{
				currParent = xmlDoc.CreateElement("","Left","");
				currParent.InnerText = padding.Left.ToString();
				paddingNode.AppendChild(currParent);
			}

			// padding right
			if (padding.Right != Unit.Empty)
			{
				currParent = xmlDoc.CreateElement("","Right","");
				currParent.InnerText = padding.Right.ToString();
				paddingNode.AppendChild(currParent);
			}

			// padding bottom
			if (padding.Bottom != Unit.Empty)
			{
				currParent = xmlDoc.CreateElement("","Bottom","");
				currParent.InnerText = padding.Bottom.ToString();
				paddingNode.AppendChild(currParent);
			}

			if (paddingNode.FirstChild != null)
				xmlParent.AppendChild(paddingNode);
		}

		/// <summary>
		/// Builds a detached Style element and appends each field that differs from its empty
		/// value, in a fixed order. The element is attached to xmlStyles only if at least one child
		/// was added.
		/// </summary>
		public void WriteStyle(Style style, XmlNode xmlStyles, XmlDocument xmlDoc)
		{
			XmlNode currParent;
			
			// create a style node, attach to the style parent
			XmlNode styleNode = xmlDoc.CreateElement("","Style","");
					
			// back color
			if (style.BackColor != Color.Empty)
			{
				currParent = xmlDoc.CreateElement("","BackColor","");
				// Colours are stored as the signed 32-bit ARGB value in decimal; for example,
				// opaque red 0xFFFF0000 is written as -65536.
				currParent.InnerText = style.BackColor.ToArgb().ToString();
				styleNode.AppendChild(currParent);
			}

			// fore color
			if (style.ForeColor != Color.Empty)
			{
				currParent = xmlDoc.CreateElement("","ForeColor","");
				currParent.InnerText = style.ForeColor.ToArgb().ToString();
				styleNode.AppendChild(currParent);
			}
						
			// border color
			if (style.BorderColor != Color.Empty)
			{
				currParent = xmlDoc.CreateElement("","BorderColor","");
				currParent.InnerText = style.BorderColor.ToArgb().ToString();
				styleNode.AppendChild(currParent);

			}
			
			// border style
			if (style.BorderStyle != System.Web.UI.WebControls.BorderStyle.NotSet)
			{
				currParent = xmlDoc.CreateElement("","BorderStyle","");
				// BorderStyle is written by enum member name, for example Solid.
				currParent.InnerText = style.BorderStyle.ToString();
				styleNode.AppendChild(currParent);
			}

			// background image
			if (style.BackgroundImage != null && style.BackgroundImage.Length > 0)
			{
				currParent = xmlDoc.CreateElement("","BackgroundImage","");
				currParent.InnerText = style.BackgroundImage;
				styleNode.AppendChild(currParent);
			}
			

			// customrules
			if (style.CustomRules != null && style.CustomRules.Length > 0)
			{
				currParent = xmlDoc.CreateElement("","CustomRules","");
				currParent.InnerText = style.CustomRules;
				styleNode.AppendChild(currParent);
			}

			// border width 
			if (style.BorderWidth != Unit.Empty)
			{
				currParent = xmlDoc.CreateElement("","BorderWidth","");
				currParent.InnerText = style.BorderWidth.ToString();
				styleNode.AppendChild(currParent);
			}
			
			// css class
			if (style.CssClass != null && style.CssClass.Length > 0)
			{
				currParent = xmlDoc.CreateElement("","CssClass","");
				currParent.InnerText = style.CssClass;
				styleNode.AppendChild(currParent);
			}
			
			// A font is written only when it has a primary name, so a size or bold flag on a font
			// without a name is not saved.
			if (style.Font != null && style.Font.Name != null && style.Font.Name.Length > 0)
				WriteFont(style.Font, styleNode, xmlDoc);
			
			// height
			if (style.Height != Unit.Empty)
			{
				currParent = xmlDoc.CreateElement("","Height","");
				currParent.InnerText = style.Height.ToString();
				styleNode.AppendChild(currParent);
			}
			
			// width
			if (style.Width != Unit.Empty)
			{
				currParent = xmlDoc.CreateElement("","Width","");
				currParent.InnerText = style.Width.ToString();
				styleNode.AppendChild(currParent);
			}

			// margins
			WriteMargin(style.Margin, styleNode, xmlDoc);
	
			// paddings
			WritePadding(style.Padding, styleNode, xmlDoc);

			if (style.Cursor != null && style.Cursor.Length > 0)
			{
				currParent = xmlDoc.CreateElement("","Cursor","");
				currParent.InnerText = style.Cursor;
				styleNode.AppendChild(currParent);
			}

			// only append if there was a child
			if (styleNode.FirstChild != null)
				xmlStyles.AppendChild(styleNode);
		}
		
		/// <summary>
		/// The Font element is attached before any check, so callers should pass a font that has a
		/// Name, as WriteStyle does.
		/// </summary>
		public void WriteFont(FontInfo font, XmlNode xmlStyle, XmlDocument xmlDoc)
		{
			XmlNode currNode;
				
			// create a font node, attach to the style node
			XmlNode fontNode = xmlDoc.CreateElement("","Font","");
			xmlStyle.AppendChild(fontNode);

			// font name
			if (font.Name != null && font.Name.Length > 0)
			{
				currNode = xmlDoc.CreateElement("","Name","");
				currNode.InnerText = font.Name;
				fontNode.AppendChild(currNode);
			} 
			else
				return;

			// font names
			if (font.Names != null && font.Names.Length > 0)
			{
				XmlNode namesNode = xmlDoc.CreateElement("","Names","");
				fontNode.AppendChild(namesNode);
				
				// FontInfo.Name is the first entry of Names, so that name appears both as the Name
				// child and as the first entry in Names.
				for( int i = 0; i < font.Names.GetLength(0); i ++ )
				{
					currNode = xmlDoc.CreateElement("","Name","");
					currNode.InnerText = font.Names[i];
					namesNode.AppendChild(currNode);
				}
			}

			// font size
			if (font.Size != FontUnit.Empty)
			{
				currNode = xmlDoc.CreateElement("","Size","");
				// FontUnit.ToString() gives text such as 12pt or a named size such as Large.
				currNode.InnerText = font.Size.ToString();
				fontNode.AppendChild(currNode);
			}
				
			// font bold
			if (font.Bold)
			{
				currNode = xmlDoc.CreateElement("","Bold","");
				// Each flag is written only when true, so its text is always True.
				currNode.InnerText = font.Bold.ToString();
				fontNode.AppendChild(currNode);
			}
			
			// font italic
			if (font.Italic)
			{
				currNode = xmlDoc.CreateElement("","Italic","");
				currNode.InnerText = font.Italic.ToString();
				fontNode.AppendChild(currNode);
			}
			
			// text underline
			if (font.Underline)
			{
				currNode = xmlDoc.CreateElement("","Underline","");
				currNode.InnerText = font.Underline.ToString();
				fontNode.AppendChild(currNode);
			}
			
			// text overline
			if (font.Overline)
			{
				currNode = xmlDoc.CreateElement("","Overline","");
				currNode.InnerText = font.Overline.ToString();
				fontNode.AppendChild(currNode);
			}
		}

		/// <summary>
		/// Always adds a Levels element, then one Level element per entry whose IsNull() is false.
		/// Number records the original index i, so skipped entries leave gaps: with level 1 null,
		/// the file holds levels numbered 0 and 2.
		/// </summary>
		public void WriteLevels(Levels levels, XmlNode currNode, XmlDocument xmlDoc)
		{	
			XmlNode levelsNode = xmlDoc.CreateElement("","Levels","");
			currNode.AppendChild(levelsNode);

			for (int i = 0; i < levels.Count; i++)
			{
				// get the level
				Level curLevel = levels[i];
		
				if ( ! curLevel.IsNull() )
				{ 
					XmlNode levelNode = xmlDoc.CreateElement("","Level","");
					levelsNode.AppendChild(levelNode);

					// create a node for the index
					XmlNode indexNode = xmlDoc.CreateElement("","Number","");
					indexNode.InnerText = i.ToString();
					levelNode.AppendChild(indexNode);

					// level class
					if (curLevel.LevelClass != null && curLevel.LevelClass.Trim().Length > 0 )
					{
						indexNode = xmlDoc.CreateElement("","LevelClass","");
						indexNode.InnerText = curLevel.LevelClass;
						levelNode.AppendChild(indexNode);
					}

					// level image
					if (curLevel.LevelImage != null && curLevel.LevelImage.Trim().Length > 0 )
					{
						indexNode = xmlDoc.CreateElement("","LevelImage","");
						indexNode.InnerText = curLevel.LevelImage;
						levelNode.AppendChild(indexNode);
					}

					// level island class
					if (curLevel.LevelIslandClass != null && curLevel.LevelIslandClass.Trim().Length > 0 )
					{
						// LevelIslandClass is stored under the element name IslandClass, while the
						// hover and hilite classes keep their Level prefix.
						indexNode = xmlDoc.CreateElement("","IslandClass","");
						indexNode.InnerText = curLevel.LevelIslandClass;
						levelNode.AppendChild(indexNode);
					}


					// index hover class
					if (curLevel.LevelHoverClass != null && curLevel.LevelHoverClass.Trim().Length > 0 )
					{
						indexNode = xmlDoc.CreateElement("","LevelHoverClass","");
						indexNode.InnerText = curLevel.LevelHoverClass;
						levelNode.AppendChild(indexNode);
					}

					// index hilite class
					if (curLevel.LevelHiliteClass != null && curLevel.LevelHiliteClass.Trim().Length > 0 )
					{
						indexNode = xmlDoc.CreateElement("","LevelHiliteClass","");
						indexNode.InnerText = curLevel.LevelHiliteClass;
						levelNode.AppendChild(indexNode);
					}

					// column name
					if (curLevel.ColumnName != null && curLevel.ColumnName.Trim().Length > 0 )
					{
						indexNode = xmlDoc.CreateElement("","ColumnName","");
						indexNode.InnerText = curLevel.ColumnName;
						levelNode.AppendChild(indexNode);
					}

					// relation name
					if (curLevel.RelationName != null && curLevel.RelationName.Trim().Length > 0 )
					{
						indexNode = xmlDoc.CreateElement("","RelationName","");
						indexNode.InnerText = curLevel.RelationName;
						levelNode.AppendChild(indexNode);
					}
				}
			}
		}


	} // end class
} // end namespace
