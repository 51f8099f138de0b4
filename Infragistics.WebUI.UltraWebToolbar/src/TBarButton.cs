/*
 * Represents a single toolbar button that stands either directly in an UltraWebToolbar or inside a
 * TBButtonGroup. It carries text, an image per state, a target link and default, hover and
 * selected Style objects. Its Parent decides how selection behaves and how CSS class names are
 * resolved. Inside a group, selection goes through the group's SelectedButton and missing styles
 * fall back to the group's names; otherwise they fall back to the toolbar's shared names. Binary
 * serialization writes named entries chosen by the ShouldSerialize methods, and the private
 * constructor maps those names back to setters through a shared lookup table.
 */
namespace Infragistics.WebUI.UltraWebToolbar
{
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Runtime.Serialization; //for serialization
    using System.ComponentModel.Design;
    using System.Collections;
    using System.Web.UI.Design;
    using System.Security.Permissions;
    using Infragistics.WebUI.Shared;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    [Serializable()]
    public class TBarButton : TBObject, ISerializable
    {
        /// <summary>
        /// The base constructor reads its own data from the same info first. Names in the table
        /// below are handled here; any other name finds no entry and is skipped. Init is not
        /// called, so a field with no entry keeps its type default.
        /// </summary>
        private TBarButton(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            SerializationInfoEnumerator e = info.GetEnumerator();
            SerializationEntry entry;

            // The name-to-case table is built on the first deserialization and kept in the static
            // DeserializationTables.TBarButtonProperties for later ones. Its numbers only select a
            // switch case below.
            if (DeserializationTables.TBarButtonProperties == null)
            {
                Hashtable h = new Hashtable(30, 0.5f);

                h.Add("DefaultStyle", 0);
                h.Add("HoverStyle", 1);
                h.Add("SelectedStyle", 2);
                h.Add("Image", 3);
                h.Add("HoverImage", 4);
                h.Add("SelectedImage", 5);
                h.Add("Enabled", 6);
                h.Add("DisabledImage", 7);
                h.Add("ImageAlign", 8);
                h.Add("Selected", 9);
                h.Add("TargetUrl", 10);
                h.Add("TargetFrame", 11);
                h.Add("Text", 12);
                h.Add("ToggleButton", 13);
                h.Add("ToolTip", 14);
                DeserializationTables.TBarButtonProperties = h;
            }

            while (e.MoveNext())
            {
                entry = e.Current;
                string name = entry.Name;
                object idx = name;

                if (name != null)
                {
                    // A name missing from the table looks up to null, so the entry is skipped.
                    idx = DeserializationTables.TBarButtonProperties[idx];
                    if (idx != null)
                    {
                        switch ((int)idx)
                        {
                            case 0:
                                this.DefaultStyle = (Infragistics.WebUI.UltraWebToolbar.Style)entry.Value;
                                continue;


                            case 1:
                                this.HoverStyle = (Infragistics.WebUI.UltraWebToolbar.Style)entry.Value;
                                continue;


                            case 2:
                                this.SelectedStyle = (Infragistics.WebUI.UltraWebToolbar.Style)entry.Value;
                                continue;


                            case 3:
                                this.Image = (string)entry.Value;
                                continue;


                            case 4:
                                this.HoverImage = (string)entry.Value;
                                continue;


                            case 5:
                                this.SelectedImage = (string)entry.Value;
                                continue;


                            case 6:
                                this.Enabled = (bool)entry.Value;
                                continue;


                            case 7:
                                this.DisabledImage = (string)entry.Value;
                                continue;


                            case 8:
                                // ImageAlign is stored as its int value and cast back to the enum.
                                this.ImageAlign = (System.Web.UI.WebControls.ImageAlign)(int)entry.Value;
                                continue;


                            case 9:
                                // Goes through the Selected setter, so the effect depends on what
                                // Parent is at this point.
                                this.Selected = (bool)entry.Value;
                                continue;


                            case 10:
                                // The key is "TargetUrl", matching what GetObjectData writes, not
                                // the property name TargetURL.
                                this.TargetURL = (string)entry.Value;
                                continue;


                            case 11:
                                this.TargetFrame = (string)entry.Value;
                                continue;


                            case 12:
                                this.Text = (string)entry.Value;
                                continue;


                            case 13:
                                this.ToggleButton = (bool)entry.Value;
                                continue;


                            case 14:
                                this.ToolTip = (string)entry.Value;
                                continue;
                        }
                    }
                }
            }
        }

        public TBarButton()
        {
            // Text defaults to "Button". Init then sets the remaining fields to known starting
            // values.
            this.Text = "Button";
            this.Init();
        }

        //Set basic text for button...
        public TBarButton(string text)
        {
            // A null or empty text is accepted as is; it just will not be serialized.
            this.Text = text;
            this.Init();
        }

        /// <summary>
        /// Starts enabled and unselected, with no images, styles or tooltip, the image aligned
        /// AbsMiddle, and an empty (not null) target frame and URL. text and disabledImage are left
        /// untouched.
        /// </summary>
        private void Init()
        {
            this.selected = false;
            this.enabled = true;
            this.image = null;
            this.toolTip = null;
            this.imageAlign = System.Web.UI.WebControls.ImageAlign.AbsMiddle;
            this.selectedImage = null;
            this.hoverImage = null;
            this.defaultStyle = null;
            this.hoverStyle = null;
            this.selectedStyle = null;
            this.toggleButton = false;
            this.TargetFrame = "";
            this.TargetURL = "";
        }

        public void Pressed(bool state)
        {
            // Same as assigning Selected, so the group rules apply.
            this.Selected = state;
        }

        public bool Enabled
        {
            get
            {
                return this.enabled;
            }
            set
            {
                this.enabled = value;
            }
        }

        public bool Selected
        {
            get
            {
                return this.selected;
            }
            set
            {
                // In a group only true has an effect. It goes through the group's SelectedButton,
                // which clears every button's flag and sets this one; false is not stored. Outside
                // a group the value is stored directly.
                if (this.Parent is TBButtonGroup)
                {
                    TBButtonGroup group = (TBButtonGroup)this.Parent;

                    if (value == true)
                    {
                        group.SelectedButton = this;
                    }
                }
                else
                {
                    this.selected = value;
                }
            }
        }

        public string Text
        {
            get
            {
                return this.text;
            }
            set
            {
                this.text = value;
            }
        }

        public string Image
        {
            get
            {
                return this.image;
            }
            set
            {
                this.image = value;
            }
        }

        public string TargetFrame
        {
            get
            {
                return this.targetFrame;
            }
            set
            {
                this.targetFrame = value;
            }
        }

        public string TargetURL
        {
            get
            {
                return this.targetUrl;
            }
            set
            {
                this.targetUrl = value;
            }
        }

        public string DisabledImage
        {
            get
            {
                return this.disabledImage;
            }
            set
            {
                this.disabledImage = value;
            }
        }

        public string HoverImage
        {
            get
            {
                return this.hoverImage;
            }
            set
            {
                this.hoverImage = value;
            }
        }

        public string SelectedImage
        {
            get
            {
                return this.selectedImage;
            }
            set
            {
                this.selectedImage = value;
            }
        }

        public string ToolTip
        {
            get
            {
                return this.toolTip;
            }
            set
            {
                this.toolTip = value;
            }
        }

        public System.Web.UI.WebControls.ImageAlign ImageAlign
        {
            get
            {
                return this.imageAlign;
            }
            set
            {
                this.imageAlign = value;
            }
        }

        public bool ToggleButton
        {
            get
            {
                return this.toggleButton;
            }
            set
            {
                this.toggleButton = value;
            }
        }

        internal override bool HasDefaultImage
        {
            get
            {
                // The is-string test doubles as the null check, and an empty path counts as no
                // image. The next three properties follow the same rule.
                return (this.Image is string && this.Image.Length > 0);
            }
        }
        internal override bool HasHoverImage
        {
            get
            {
                return (this.HoverImage is string && HoverImage.Length > 0);
            }
        }
        internal override bool HasSelectedImage
        {
            get
            {
                return (this.SelectedImage is string && this.SelectedImage.Length > 0);
            }
        }
        internal bool HasDisabledImage
        {
            get
            {
                return (this.DisabledImage is string && this.DisabledImage.Length > 0);
            }
        }

        /// <summary>
        /// May return null or an empty string; check HasDefaultImage first.
        /// </summary>
        internal override string GetDefaultImage()
        {
            return this.Image;
        }
        internal override string GetSelectedImage()
        {
            return this.SelectedImage;
        }
        internal override string GetHoverImage()
        {
            return this.HoverImage;
        }

        [TypeConverter(typeof(ExpandableObjectConverter))]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Category("Appearance")]
        public Style DefaultStyle
        {
            get
            {
                // Created on first read, so the getter never returns null. HasDefaultStyle reads
                // the field instead to tell whether a style exists.
                if (this.defaultStyle == null)
                {
                    this.defaultStyle = new Style();
                }
                return this.defaultStyle;
            }
            set
            {
                this.defaultStyle = value;
            }
        }
        [NotifyParentProperty(true)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Category("Appearance")]
        public Style HoverStyle
        {
            get
            {
                if (this.hoverStyle == null)
                {
                    this.hoverStyle = new Style();
                }
                return this.hoverStyle;
            }
            set
            {
                this.hoverStyle = value;
            }
        }
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Category("Appearance")]
        public Style SelectedStyle
        {
            get
            {
                if (this.selectedStyle == null)
                {
                    this.selectedStyle = new Style();
                }
                return this.selectedStyle;
            }
            set
            {
                this.selectedStyle = value;
            }
        }

        internal override bool HasSelectedStyle
        {
            get
            {
                if (this.selectedStyle != null)
                {
                    // Counts as present when writeStyles gives inline text or CssClass is not
                    // null. A Style that was only read, with no inline text and a null CssClass,
                    // is treated as absent.
                    return RendererBase.writeStyles(this.selectedStyle, "") != "" || this.selectedStyle.CssClass != null;
                }
                return false;
            }
        }

        internal override bool HasDefaultStyle
        {
            get
            {
                if (this.defaultStyle != null)
                {
                    return RendererBase.writeStyles(this.defaultStyle, "") != "" || this.defaultStyle.CssClass != null;
                }

                return false;
            }
        }

        internal override bool HasHoverStyle
        {
            get
            {
                if (this.hoverStyle != null)
                {
                    return RendererBase.writeStyles(this.hoverStyle, "") != "" || this.hoverStyle.CssClass != null;
                }
                return false;
            }
        }
        /// <summary>
        /// Resolves the class name in three steps: the style's own CssClass, then a name generated
        /// from positions, then the parent's name.
        /// </summary>
        internal override string GetDefaultCssClassName()
        {
            if (this.HasDefaultStyle)
            {
                // A non-empty CssClass on the style takes precedence over any generated name.
                if (this.DefaultStyle.CssClass != null && this.DefaultStyle.CssClass.Length > 0)
                    return this.DefaultStyle.CssClass;
                else
                {
                    //We want to create the UNIQUE identifier for
                    //our custom css.
                    UltraWebToolbar toolbar;
                    if (this.Parent is TBButtonGroup)
                    {
                        TBButtonGroup tbGroup = (TBButtonGroup)this.Parent;
                        toolbar = (UltraWebToolbar)tbGroup.Parent;
                        // Generated names stack positions. Toolbar "tb1" with the group at 2 and
                        // this button at 0 gives "tb120def". The group's Parent must be an
                        // UltraWebToolbar for the cast to succeed.
                        return toolbar.ID + toolbar.Items.Index(tbGroup) + tbGroup.Buttons.Index(this) + "def";
                    }
                    toolbar = (UltraWebToolbar)this.Parent;
                    // A button outside a group must have an UltraWebToolbar as Parent. Toolbar
                    // "tb1" with the button at position 5 gives "tb15def".
                    return toolbar.ID + toolbar.Items.Index(this) + "def";
                }
            }
            // With no style of its own, a grouped button uses the group's class name, which falls
            // back in turn to the toolbar's DefaultStyleName.
            if (this.Parent is TBButtonGroup)
            {
                return ((TBButtonGroup)this.Parent).GetDefaultCssClassName();
            }
            return ((UltraWebToolbar)this.Parent).DefaultStyleName;
        }

        internal override string GetHoverCssClassName()
        {
            if (this.HasHoverStyle)
            {

                if (this.HoverStyle.CssClass != null && this.HoverStyle.CssClass.Length > 0)
                    return this.HoverStyle.CssClass;
                else
                {
                    //We want to create the UNIQUE identifier for
                    //our custom css.
                    UltraWebToolbar toolbar;
                    if (this.Parent is TBButtonGroup)
                    {
                        TBButtonGroup tbGroup = (TBButtonGroup)this.Parent;
                        toolbar = (UltraWebToolbar)tbGroup.Parent;
                        // Same stacking with a "hov" suffix, for example "tb120hov".
                        return toolbar.ID + toolbar.Items.Index(tbGroup) + tbGroup.Buttons.Index(this) + "hov";
                    }
                    toolbar = (UltraWebToolbar)this.Parent;
                    return toolbar.ID + toolbar.Items.Index(this) + "hov";
                }

            }
            // Falls back to the group's hover name, then the toolbar's HoverStyleName.
            if (this.Parent is TBButtonGroup)
            {
                return ((TBButtonGroup)this.Parent).GetHoverCssClassName();
            }
            return ((UltraWebToolbar)this.Parent).HoverStyleName;
        }

        internal override string GetSelectedCssClassName()
        {
            if (this.HasSelectedStyle)
            {

                if (this.SelectedStyle.CssClass != null && this.SelectedStyle.CssClass.Length > 0)
                    return this.SelectedStyle.CssClass;
                else
                {
                    //We want to create the UNIQUE identifier for
                    //our custom css.
                    UltraWebToolbar toolbar;
                    if (this.Parent is TBButtonGroup)
                    {
                        TBButtonGroup tbGroup = (TBButtonGroup)this.Parent;
                        toolbar = (UltraWebToolbar)tbGroup.Parent;
                        // Same stacking with a "sel" suffix, for example "tb120sel".
                        return toolbar.ID + toolbar.Items.Index(tbGroup) + tbGroup.Buttons.Index(this) + "sel";
                    }
                    toolbar = (UltraWebToolbar)this.Parent;
                    return toolbar.ID + toolbar.Items.Index(this) + "sel";
                }
            }
            // Falls back to the group's selected name, then the toolbar's SelectedStyleName.
            if (this.Parent is TBButtonGroup)
            {
                return ((TBButtonGroup)this.Parent).GetSelectedCssClassName();
            }
            return ((UltraWebToolbar)this.Parent).SelectedStyleName;
        }

        internal override string GetDefaultStyleCss(string sep)
        {
            // Inline CSS is emitted only when the style has content and no non-empty CssClass.
            // With a CssClass, the class alone is used and an empty string is returned.
            return (this.HasDefaultStyle && (!(this.DefaultStyle.CssClass != null && this.DefaultStyle.CssClass.Length > 0))) ? RendererBase.writeStyles(this.DefaultStyle, sep) : "";
        }

        internal override string GetSelectedStyleCss(string sep)
        {
            return (this.HasSelectedStyle && (!(this.SelectedStyle.CssClass != null && this.SelectedStyle.CssClass.Length > 0))) ? RendererBase.writeStyles(this.SelectedStyle, sep) : "";
        }

        internal override string GetHoverStyleCss(string sep)
        {
            return this.HasHoverStyle && (!(this.HoverStyle.CssClass != null && this.HoverStyle.CssClass.Length > 0)) ? RendererBase.writeStyles(this.HoverStyle, sep) : "";
        }

        public new object Clone()
        {
            // The copy from base.Clone is then given its own objects for the fields below.
            TBarButton cloned = (TBarButton)base.Clone();

            // The getter creates styles on demand, so this test passes every time. The clone
            // therefore always gets three new Style objects copied from this button's, and reading
            // them creates this button's styles if they did not exist.
            if ((this.DefaultStyle != null))
            {
                cloned.DefaultStyle = new Style();
                cloned.DefaultStyle.CopyFrom(this.DefaultStyle);
            }
            if ((this.SelectedStyle != null))
            {
                cloned.SelectedStyle = new Style();
                cloned.SelectedStyle.CopyFrom(this.SelectedStyle);
            }
            if ((this.HoverStyle != null))
            {
                cloned.HoverStyle = new Style();
                cloned.HoverStyle.CopyFrom(this.HoverStyle);
            }

            // string.Copy gives the clone its own string instances, and null stays null.
            cloned.DisabledImage = (this.DisabledImage is string ? string.Copy(this.DisabledImage) : null);
            cloned.HoverImage = (this.HoverImage is string ? string.Copy(this.HoverImage) : null);
            cloned.Image = (this.Image is string ? string.Copy(this.Image) : null);
            cloned.SelectedImage = (this.SelectedImage is string ? string.Copy(this.SelectedImage) : null);
            cloned.TargetFrame = (this.TargetFrame is string ? string.Copy(this.TargetFrame) : null);
            cloned.TargetURL = (this.TargetURL is string ? string.Copy(this.TargetURL) : null);
            cloned.Text = (this.Text is string ? string.Copy(this.Text) : null);
            cloned.Enabled = this.Enabled;
            cloned.ImageAlign = this.ImageAlign;
            // Copies the field directly, bypassing the group-aware Selected setter.
            cloned.selected = this.selected;

            return cloned;
        }

        public override string ToString()
        {
            return "Infragistics Button";
        }

        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AssemblyName = "Infragistics.WebUI.UltraWebToolbar";
            // Entries from the inherited GetObjectData go into the same info first. The names
            // below must match the keys in the deserialization table.
            this.GetObjectData(info, context);

            if (this.ShouldSerializeDefaultStyle())
                info.AddValue("DefaultStyle", this.DefaultStyle);

            if (this.ShouldSerializeHoverStyle())
                info.AddValue("HoverStyle", this.HoverStyle);

            if (this.ShouldSerializeSelectedStyle())
                info.AddValue("SelectedStyle", this.SelectedStyle);

            if (this.ShouldSerializeImage())
                info.AddValue("Image", this.Image);

            if (this.ShouldSerializeHoverImage())
                info.AddValue("HoverImage", this.HoverImage);

            if (this.ShouldSerializeSelectedImage())
                info.AddValue("SelectedImage", this.SelectedImage);

            if (this.ShouldSerializeEnabled())
                info.AddValue("Enabled", this.Enabled);

            if (this.ShouldSerializeDisabledImage())
                info.AddValue("DisabledImage", this.DisabledImage);

            if (this.ShouldSerializeImageAlign())
                info.AddValue("ImageAlign", (int)this.ImageAlign);

            // Reads the stored flag through the getter; on deserialization it goes back through
            // the Selected setter.
            if (this.ShouldSerializeSelected())
                info.AddValue("Selected", this.Selected);

            if (this.ShouldSerializeTargetUrl())
                info.AddValue("TargetUrl", this.TargetURL);

            if (this.ShouldSerializeTargetFrame())
                info.AddValue("TargetFrame", this.TargetFrame);

            if (this.ShouldSerializeText())
                info.AddValue("Text", this.Text);

            if (this.ShouldSerializeToggleButton())
                info.AddValue("ToggleButton", this.ToggleButton);

            if (this.ShouldSerializeToolTip())
                info.AddValue("ToolTip", this.ToolTip);

        }

        /// <summary>
        /// Each ShouldSerialize method decides whether its entry is written. Entries left out read
        /// back as type defaults, because deserialization skips Init.
        /// </summary>
        protected bool ShouldSerializeDefaultStyle()
        {
            return this.HasDefaultStyle;
        }

        protected bool ShouldSerializeHoverStyle()
        {
            return this.HasHoverStyle;
        }

        protected bool ShouldSerializeSelectedStyle()
        {
            return this.HasSelectedStyle;
        }

        protected bool ShouldSerializeImage()
        {
            return this.HasDefaultImage;
        }

        protected bool ShouldSerializeHoverImage()
        {
            return this.HasHoverImage;
        }

        protected bool ShouldSerializeSelectedImage()
        {
            return this.HasSelectedImage;
        }

        protected bool ShouldSerializeEnabled()
        {
            // Enabled, ImageAlign, Selected and ToggleButton are written every time. If one were
            // left out, deserialization would restore false or the enum's zero value instead of
            // the Init defaults.
            return true;
        }

        protected bool ShouldSerializeDisabledImage()
        {
            return this.HasDisabledImage;
        }

        protected bool ShouldSerializeImageAlign()
        {
            return true;
        }

        protected bool ShouldSerializeSelected()
        {
            return true;
        }

        protected bool ShouldSerializeTargetUrl()
        {
            // A null or empty URL is not written and reads back as null rather than Init's empty
            // string.
            return (this.TargetURL != null && this.TargetURL.Length > 0);
        }

        protected bool ShouldSerializeTargetFrame()
        {
            // TargetFrame is written only alongside a non-empty TargetURL. A frame of "_blank"
            // with an empty URL is dropped and reads back as null.
            return this.ShouldSerializeTargetUrl();
        }

        protected bool ShouldSerializeText()
        {
            // Empty or null Text is not written, so it reads back as null, not "Button".
            return (this.Text != null && this.Text.Length > 0);
        }

        protected bool ShouldSerializeToggleButton()
        {
            return true;
        }

        protected bool ShouldSerializeToolTip()
        {
            // A null or empty tooltip is not written.
            return (this.ToolTip != null && this.ToolTip.Length > 0);
        }

        /// <summary>
        /// These fields are internal, so other types in the assembly can set them without going
        /// through the property setters.
        /// </summary>
        internal string text;
        internal string image;
        internal string hoverImage;
        internal string selectedImage;
        internal string toolTip;
        internal System.Web.UI.WebControls.ImageAlign imageAlign;
        internal Style defaultStyle;
        internal string targetUrl;
        internal Style hoverStyle;
        internal Style selectedStyle;
        internal string targetFrame;
        internal string disabledImage;
        /// <summary>
        /// TBButtonGroup.SelectedButton and Clone write this directly. The Selected setter writes
        /// it only when the parent is not a group.
        /// </summary>
        internal bool selected;
        internal bool enabled;
        internal bool toggleButton;
    }
}
