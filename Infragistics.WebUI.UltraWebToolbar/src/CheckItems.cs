/*
 * Holds the TBarButton members of a TBButtonGroup and keeps each member's parent pointed at the
 * group that owns the collection. Add and OnInsertComplete set the parent when a button arrives.
 * AssignGroup sets the parent again on every member and replays selection into the group. That
 * step matters after deserialization, when the collection is rebuilt with no owner. Serialization
 * writes members under their positions as keys and reads back only entries whose type is
 * TBarButton.
 */
namespace Infragistics.WebUI.UltraWebToolbar
{
    using Infragistics.WebUI.UltraWebToolbar;
    using System;
    using System.Collections; //for arraylist
    using System.ComponentModel;
    using System.Runtime.Serialization; //for serialization
    using System.Security.Permissions;
    using Infragistics.WebUI.Shared;

    [Serializable()]
    public class CheckItems : System.Collections.CollectionBase, ISerializable
    {
        internal CheckItems()
        {
        }

        /// <summary>
        /// TBButtonGroup's constructor uses this, so buttons added later get the group as their
        /// parent.
        /// </summary>
        internal CheckItems(TBButtonGroup _group)
        {
            this.m_Parent = _group;
        }

        /// <summary>
        /// Entry names are ignored, and any entry whose runtime type is not exactly TBarButton is
        /// skipped. m_Parent stays null here until AssignGroup runs.
        /// </summary>
        private CheckItems(SerializationInfo info, StreamingContext context)
        {
            SerializationInfoEnumerator e = info.GetEnumerator();
            SerializationEntry entry;

            while (e.MoveNext())
            {
                entry = e.Current;

                if (entry.ObjectType == typeof(TBarButton))
                    this.Add((TBarButton)entry.Value);
            }
        }

        /// <summary>
        /// Returns the zero-based position, or -1 when the button is not in the list. The CSS
        /// class-name builders use this position.
        /// </summary>
        [Browsable(false)]
        public int Index(TBarButton button)
        {
            return this.List.IndexOf(button);
        }

        public object Parent
        {
            get
            {
                return m_Parent;
            }
        }

        /// <summary>
        /// Writes to InnerList, which skips CollectionBase's OnInsertComplete hook, so the parent
        /// is set here instead.
        /// </summary>
        public TBarButton Add(TBarButton button)
        {
            this.InnerList.Add(button);
            button.parent = this.Parent;
            return button;
        }

        //Remove item...pass message to ArrayList
        public void Remove(object ob)
        {
            this.InnerList.Remove(ob);

        }

        //Insert an item at a given point
        public void Insert(int index, object ob)
        {
            this.InnerList.Insert(index, ob);
        }

        //Clear 'Er out!!!
        public new void Clear()
        {
            this.InnerList.Clear();
        }

        public TBarButton this[int index]
        {
            get
            {
                // An index outside 0..Count-1 yields null instead of throwing.
                if ((index < this.Count) && (index >= 0))
                {
                    return (TBarButton)(this.List[index]);
                }
                return null;
            }
            set
            {
            }
        }

        /// <summary>
        /// Runs only for inserts made through List, not InnerList. The cast means a non-TBObject
        /// item throws InvalidCastException.
        /// </summary>
        protected override void OnInsertComplete(int index, object o)
        {
            TBObject button = ((TBObject)o);
            button.parent = this.Parent;
        }

        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            int i;

            info.AssemblyName = "Infragistics.WebUI.UltraWebToolbar";

            if (this.ShouldSerializeCheckItems())
            {
                for (i = 0; i < this.Count; i++)
                {
                    // Keys are "0", "1", and so on. Nothing is written for an empty list, which
                    // reads back as an empty collection.
                    info.AddValue(i.ToString(), this[i]);
                }
            }
        }

        /// <summary>
        /// Each Selected button is pushed into the group's SelectedButton, which clears all the
        /// others, so the last one wins. With buttons 0 and 2 both flagged, only 2 stays selected.
        /// </summary>
        internal void AssignGroup(TBButtonGroup _group)
        {
            this.m_Parent = _group;

            for (int i = 0; i < this.Count; i++)
            {
                this[i].parent = this.Parent;
                if (this[i].Selected)
                {
                    _group.SelectedButton = this[i];
                }
            }
        }

        protected bool ShouldSerializeCheckItems()
        {
            return (this.List != null && this.Count > 0);
        }

        private object m_Parent;
    }
}
