/*
 * Two typed lists of Axis objects built on CollectionBase. GLItemCollection belongs to a parent
 * Group and treats a negative insert index as append; it adds arrays under a lock, ignores
 * out-of-range removals and finds items by reference. AxisCollection passes each call straight to
 * the base list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace Advantech.MotionComponent
{
    #region Group List
    public class GLItemCollection : CollectionBase
    {
        /// <summary>
        /// Owning group, set by the constructor and replaceable through Parent.
        /// </summary>
        Group m_Parent;
        /// <summary>
        /// Starts false; read and written only through SuspendEvents.
        /// </summary>
        bool m_bSuspendEvents = false;
        public GLItemCollection(Group newParent)
        {
            Parent = newParent;
        }

        /// <summary>
        /// Hidden from the property grid and from designer code serialization.
        /// </summary>
        [Browsable(false), Description("Axis list information.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool SuspendEvents
        {
            get { return m_bSuspendEvents; }
            set { m_bSuspendEvents = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Description("Parent"), Browsable(false)]
        public Group Parent
        {
            get { return m_Parent; }
            set { m_Parent = value; }
        }

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("Item Collection")]
        public Axis this[int nItemIndex]
        {
            get { return (Axis)List[nItemIndex]; }
            set { List[nItemIndex] = (Axis)value; }
        }

        /// <summary>
        /// Holding List.SyncRoot keeps the whole array from being interleaved with other code that
        /// locks the same root. Items are appended in array order through Add.
        /// </summary>
        public void AddRange(Axis[] items)
        {
            lock (List.SyncRoot)
            {
                for (int i = 0; i < items.Length; i++)
                {
                    this.Add(items[i]);
                }
            }
        }

        public int Add(Axis item)
        {
            // Insert into the Last of Collection List
            return Insert(-1, item);
        }

        /// <summary>
        /// With three items, Insert(-1, a) appends and returns 3, the index List.Add reports. A
        /// non-negative index inserts there, shifts later items, and is returned unchanged. An
        /// index above Count makes the base list throw.
        /// </summary>
        public int Insert(int nIndex, Axis item)
        {
            if (nIndex < 0)
            {
                nIndex = List.Add(item);
            }
            else
            {
                List.Insert(nIndex, item);
            }

            return nIndex;
        }

        /// <summary>
        /// An out-of-range index is ignored rather than throwing: with Count 2, Remove(2) does
        /// nothing.
        /// </summary>
        public void Remove(int nItemIndex)
        {
            if(nItemIndex >= Count || nItemIndex < 0)
                return;

            List.RemoveAt(nItemIndex);
        }

        public void Remove(Axis item)
        {
            List.Remove(item);
        }

        /// <summary>
        /// The object casts force a reference comparison, so an overridden == on Axis is not used.
        /// Returns the first match, or -1.
        /// </summary>
        public int FindItemIndex(Axis item)
        {
            for (int i = 0; i < Count; i++)
            {
                if ((object)item == (object)this[i])
                {
                    return i;
                }
            }

            return -1;
        }
    }
    #endregion

    /// <summary>
    /// List of Axis
    /// </summary>
    public class AxisCollection : CollectionBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AxisCollection"/> class.
        /// </summary>
        public AxisCollection()
        {

        }

        /// <summary>
        /// Gets or sets the <see cref="Advantech.MotionComponent.Axis"/> at the specified index.
        /// </summary>
        public Axis this[int index]
        {
            get
            {
                return (Axis)List[index];
            }
            set
            {
                List[index] = value;
            }
        }

        /// <summary>
        /// Returns the position the base list assigned, which is always the old Count.
        /// </summary>
        public int Add(Axis AddedAxis)
        {
            return List.Add(AddedAxis);
        }

        public bool Contains(Axis SpecfiedAxis)
        {
            return List.Contains(SpecfiedAxis);
        }

        public int IndexOf(Axis SpecfiedAxis)
        {
            return List.IndexOf(SpecfiedAxis);
        }

        public void Insert(int index, Axis SpecfiedAxis)
        {
            List.Insert(index, SpecfiedAxis);
        }

        public void Remove(Axis SpecfiedAxis)
        {
            List.Remove(SpecfiedAxis);
        }
    }
}
