/*
 * A toolbar entry that hosts arbitrary ASP.NET controls. Markup inside the tag is parsed into
 * Children, which is the control's own Controls collection. Literal text between child tags is
 * dropped both by AddParsedSubObject and by MySubObjectBuilder refusing whitespace literals. Only
 * Tag survives binary serialization, and only in its string form.
 */
namespace Infragistics.WebUI.UltraWebToolbar
{
    using Infragistics.WebUI.UltraWebToolbar;
    using System;
    using System.ComponentModel;
    using System.Security.Permissions;
    using System.Runtime.Serialization;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using Infragistics.WebUI.Shared;

    [Serializable()]
    [ControlBuilder(typeof(Infragistics.WebUI.UltraWebToolbar.MySubObjectBuilder))]
    [ToolboxItem(false)]
    [ParseChildren(true, "Children")]
    [PersistChildren(false)]
    public class TBCustom : Control, ICloneable, ISerializable
    {
        private TBCustom(SerializationInfo info, StreamingContext context)
        {
            SerializationInfoEnumerator e = info.GetEnumerator();
            SerializationEntry entry;

            while (e.MoveNext())
            {
                entry = e.Current;

                switch (entry.Name)
                {
                    case "Tag":
                        // Tag was written as its ToString text, so it always comes back as a
                        // string: an int 42 returns as "42".
                        this.Tag = (string)entry.Value;
                        break;

                }
            }
        }

        public object Clone()
        {
            return new object();
        }

        public TBCustom()
        {
        }

        //Set custom object we are representing...
        public TBCustom(System.Web.UI.Control custom)
        {
            // The passed control becomes the first child.
            this.Controls.Add(custom);
        }

        public override string ToString()
        {
            return "Infragistics Custom Control";
        }

        //Generic Tag
        public object Tag
        {
            get
            {
                return this.tagValue;
            }
            set
            {
                this.tagValue = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [PersistenceMode(PersistenceMode.InnerDefaultProperty)]
        public ControlCollection Children
        {
            get
            {
                return base.Controls;
            }
        }

        protected override void AddParsedSubObject(object o)
        {
            // Drops LiteralControl instances so text or whitespace between child tags does not
            // become a child. Other objects go through the base handling.
            if (o is LiteralControl)
            {
                return;
            }
            base.AddParsedSubObject(o);
        }

        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AssemblyName = "Infragistics.WebUI.UltraWebToolbar";

            if (this.ShouldSerializeTag())
                info.AddValue("Tag", this.tagValue.ToString());
        }

        internal object tagValue = null;

        protected bool ShouldSerializeTag()
        {
            // A null Tag, or one whose ToString is empty, is not written and reads back as null.
            return (this.Tag != null && this.Tag.ToString().Length > 0);
        }
    }

    public class MySubObjectBuilder : ControlBuilder
    {
        /// <summary>
        /// Tells the page parser not to build literals for whitespace inside the tag.
        /// </summary>
        public override bool AllowWhitespaceLiterals()
        {
            return false;
        }
    }
}
