/*
 * Models a group of toolbar buttons that act as one radio set, with its own default, hover and
 * selected Style objects. Selection lives on the buttons themselves: SelectedButton returns the
 * first flagged button, and its setter clears every flag before marking one. The style getters
 * create Style objects on demand, while the HasXStyle properties decide whether a style actually
 * carries anything. That decision drives both serialization and the choice between a generated CSS
 * class name and the toolbar's shared style name. After deserialization, RegisterButtons must run
 * to point the buttons back at the group and reapply selection.
 */
namespace Infragistics.WebUI.UltraWebToolbar
{
    using System;
    using System.ComponentModel;
    using System.Runtime.Serialization; //for serialization
    using System.ComponentModel.Design;
    using System.Web.UI.Design;
    using System.Security.Permissions;
    using Infragistics.WebUI.Shared;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    [Serializable()]
    public class TBButtonGroup : TBObject, ISerializable
    {
        /// <summary>
        /// Chains to the public constructor, so buttons starts as an empty owned collection. A
        /// "Buttons" entry then replaces it with a deserialized collection whose members have no
        /// parent until RegisterButtons runs. Unknown names are ignored.
        /// </summary>
        private TBButtonGroup(SerializationInfo info, StreamingContext context) : this()
        {
            SerializationInfoEnumerator e = info.GetEnumerator();
            SerializationEntry entry;

            while (e.MoveNext())
            {
                entry = e.Current;

                switch (entry.Name)
                {

                    case "DefaultStyle":
                        this.DefaultStyle = (Infragistics.WebUI.UltraWebToolbar.Style)entry.Value;
                        break;

                    case "SelectedStyle":
                        this.SelectedStyle = (Infragistics.WebUI.UltraWebToolbar.Style)entry.Value;
                        break;

                    case "HoverStyle":
                        this.HoverStyle = (Infragistics.WebUI.UltraWebToolbar.Style)entry.Value;
                        break;

                    case "Buttons":
                        buttons = (Infragistics.WebUI.UltraWebToolbar.CheckItems)entry.Value; break;
                }
            }
        }

        /// <summary>
        /// Builds a new group instead of a memberwise copy. Each button is cloned and added through
        /// Add, so the copies get the new group as parent and keep their selected flags.
        /// </summary>
        public new object Clone()
        {
            TBButtonGroup ob = new TBButtonGroup();

            int i;

            for (i = 0; i < this.buttons.Count; i++)
            {
                ob.buttons.Add((TBarButton)this.buttons[i].Clone());
            }
            // Tests the field, not the property, so a style never created on this group is not
            // created on either group. Reading ob's property creates ob's Style to copy into.
            if (this.m_DefaultStyle != null)
                ob.DefaultStyle.CopyFrom(this.m_DefaultStyle);
            if (this.m_HoverStyle != null)
                ob.HoverStyle.CopyFrom(this.m_HoverStyle);
            if (this.m_SelectedStyle != null)
                ob.SelectedStyle.CopyFrom(this.m_SelectedStyle);

            return ob;
        }

        public TBButtonGroup()
        {
            // The collection is created once here and owned by this group; Buttons has no setter.
            this.buttons = new CheckItems(this);
        }

        [TypeConverter(typeof(ExpandableObjectConverter))]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Category("Appearance")]
        public Style DefaultStyle
        {
            get
            {
                // Created on first read, so the getter never returns null. Assigning null makes
                // the next read create a fresh, empty Style.
                if ((this.m_DefaultStyle == null))
                {
                    this.m_DefaultStyle = new Style();
                }
                return this.m_DefaultStyle;
            }
            set
            {
                this.m_DefaultStyle = value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TBarButton SelectedButton
        {
            get
            {
                // Returns the first button whose flag is set, or null when none is.
                int c = 0;

                for (c = 0; c < this.Buttons.Count; c++)
                {
                    if (this.Buttons[c].Selected)
                    {
                        return this.Buttons[c];
                    }
                }
                return null;
            }
            set
            {
                int c = 0;

                for (c = 0; c < this.Buttons.Count; c++)
                {
                    // Writes the field, not Selected. TBarButton.Selected calls back into this
                    // setter, so using the property here would recurse without end.
                    this.Buttons[c].selected = false;
                }

                // Null leaves every button in the group unselected. The value is not checked for
                // membership in Buttons.
                if (value != null)
                {
                    value.selected = true;
                }
            }
        }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public CheckItems Buttons
        {
            get
            {
                return this.buttons;
            }
        }

        [TypeConverter(typeof(ExpandableObjectConverter))]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Category("Appearance")]
        public Style HoverStyle
        {
            get
            {
                if ((this.m_HoverStyle == null))
                {
                    this.m_HoverStyle = new Style();
                }
                return this.m_HoverStyle;
            }
            set
            {
                this.m_HoverStyle = value;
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
                if ((this.m_SelectedStyle == null))
                {
                    this.m_SelectedStyle = new Style();
                }
                return this.m_SelectedStyle;
            }
            set
            {
                this.m_SelectedStyle = value;
            }
        }

        internal override bool HasDefaultStyle
        {
            get
            {
                // True when the style exists and either writeStyles produces inline text or
                // CssClass is set. Only null is tested, so an empty CssClass also counts.
                return (this.m_DefaultStyle != null && (RendererBase.writeStyles(this.m_DefaultStyle, "") != "" || this.m_DefaultStyle.CssClass != null));
            }
        }

        internal override bool HasHoverStyle
        {
            get
            {
                return (this.m_HoverStyle != null && (RendererBase.writeStyles(this.m_HoverStyle, "") != "" || this.m_HoverStyle.CssClass != null));
            }
        }

        internal override bool HasSelectedStyle
        {
            get
            {
                return (this.m_SelectedStyle != null && (RendererBase.writeStyles(this.m_SelectedStyle, "") != "" || this.m_SelectedStyle.CssClass != null));
            }
        }

        internal override string GetDefaultStyleCss(string sep)
        {
            // Returns inline CSS only when a style is present and it has no non-empty CssClass;
            // otherwise returns an empty string. sep is passed through to writeStyles.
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

        internal override string GetDefaultCssClassName()
        {

            // The group must sit directly in an UltraWebToolbar, or the cast throws. With toolbar
            // ID "tb1" and the group at Items position 3, the name is "tb13def". Without its own
            // style, the toolbar's DefaultStyleName is used.
            if (this.HasDefaultStyle)
            {
                //We want to create the UNIQUE identifier for
                //our custom css.
                UltraWebToolbar toolbar = (UltraWebToolbar)this.Parent;
                return toolbar.ID + toolbar.Items.Index(this) + "def";
            }

            return ((UltraWebToolbar)(this.Parent)).DefaultStyleName;
        }

        internal override string GetHoverCssClassName()
        {
            if (this.HasHoverStyle)
            {
                //We want to create the UNIQUE identifier for
                //our custom css.
                UltraWebToolbar toolbar = (UltraWebToolbar)this.Parent;
                // Same scheme with a "hov" suffix, for example "tb13hov"; otherwise falls back to
                // the toolbar's HoverStyleName.
                return toolbar.ID + toolbar.Items.Index(this) + "hov";
            }

            return ((UltraWebToolbar)(this.Parent)).HoverStyleName;
        }

        internal override string GetSelectedCssClassName()
        {
            if (this.HasSelectedStyle)
            {
                //We want to create the UNIQUE identifier for
                //our custom css.
                UltraWebToolbar toolbar = (UltraWebToolbar)this.Parent;
                // Same scheme with a "sel" suffix, for example "tb13sel"; otherwise falls back to
                // the toolbar's SelectedStyleName.
                return toolbar.ID + toolbar.Items.Index(this) + "sel";
            }

            return ((UltraWebToolbar)(this.Parent)).SelectedStyleName;
        }

        public override string ToString()
        {
            return "Infragistics TBButtonGroup";
        }

        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Writes only styles that carry content and a non-empty button list. Any entry left
            // out keeps the value the public constructor gives on deserialization.
            info.AssemblyName = "Infragistics.WebUI.UltraWebToolbar";

            if (this.ShouldSerializeDefaultStyle())
                info.AddValue("DefaultStyle", this.DefaultStyle);

            if (this.ShouldSerializeHoverStyle())
                info.AddValue("HoverStyle", this.HoverStyle);

            if (this.ShouldSerializeSelectedStyle())
                info.AddValue("SelectedStyle", this.SelectedStyle);

            if (this.ShouldSerializeButtons())
                info.AddValue("Buttons", this.Buttons);

        }

        /// <summary>
        /// Call after deserialization, or after buttons were added outside Add, before reading
        /// selection or rendering. This restores each button's parent and a single selection.
        /// </summary>
        internal void RegisterButtons()
        {
            this.Buttons.AssignGroup(this);
        }

        protected bool ShouldSerializeDefaultStyle()
        {
            return this.HasDefaultStyle;
        }

        protected bool ShouldSerializeSelectedStyle()
        {
            return this.HasSelectedStyle;
        }

        protected bool ShouldSerializeHoverStyle()
        {
            return this.HasHoverStyle;
        }

        protected bool ShouldSerializeButtons()
        {
            // An empty list is not written.
            return (this.Buttons != null && this.Buttons.Count > 0);
        }

        private Style m_DefaultStyle;
        private Style m_SelectedStyle;
        internal CheckItems buttons;
        private Style m_HoverStyle;
        private TBarButton _buttonInFocus = new TBarButton("temp");
    }
}
