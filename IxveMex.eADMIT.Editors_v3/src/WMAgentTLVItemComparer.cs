using System;
using System.Collections;
using System.Windows.Forms;

namespace IxveMex.eADMIT.Editors_v3
{
    /// <summary>
    /// Orders TreeListViewItems by what their Tag holds: entity items against each other by column
    /// text, field items by key status, then locality, then key ordinal, then column text, and a
    /// field ahead of an entity in a mixed pair.
    /// </summary>
    public class WMAgentTLVItemComparer : ITreeListViewItemComparer, IComparer
    {
        SortOrder _sortorder = SortOrder.Ascending;
        /// <summary>
        /// Index into each item's SubItems; if either item has too few subitems, Compare returns 1
        /// without looking at the text.
        /// </summary>
        int _column = 0;

        public SortOrder SortOrder
        {
            get { return _sortorder; }
            set { _sortorder = value; }
        }

        public int Column
        {
            get { return _column; }
            set { _column = value; }
        }

        public WMAgentTLVItemComparer() : this(SortOrder.Ascending, 0) { }

        public WMAgentTLVItemComparer(SortOrder order) : this(order, 0)
        {
            SortOrder = order;
        }

        public WMAgentTLVItemComparer(SortOrder order, int column)
        {
            SortOrder = order;
            _column = column;
        }

        /// <summary>
        /// Both arguments are cast straight to TreeListViewItem, so any other object type throws
        /// InvalidCastException here.
        /// </summary>
        public int Compare(object x, object y)
        {
            TreeListViewItem TLVIOne = (TreeListViewItem)x;
            TreeListViewItem TLVITwo = (TreeListViewItem)y;

            bool boEntityOne = IsEntity(TLVIOne);
            bool boEntityTwo = IsEntity(TLVITwo);

            // Stays 1 when Column is out of range for either item, so such pairs never compare as
            // equal.
            int compVal = 1;

            if (Column < TLVIOne.SubItems.Count && Column < TLVITwo.SubItems.Count)
            {
                // Both are Entities
                if (boEntityOne && boEntityTwo)
                {
                    // Both texts are upper-cased before the ordinal compare to ignore case, e.g.
                    // "abc" against "ABD" becomes "ABC" against "ABD" and gives a negative value.
                    compVal = string.CompareOrdinal(TLVIOne.SubItems[Column].Text.ToUpper(), TLVITwo.SubItems[Column].Text.ToUpper());
                    // SortOrder.None reaches the default branch and returns 1 whatever the texts
                    // are.
                    switch (SortOrder)
                    {
                        case SortOrder.Ascending:
                            return compVal;
                        case SortOrder.Descending:
                            return -compVal;
                        default:
                            return 1;
                    }
                }

                // Both are Fields...
                if (!boEntityOne && !boEntityTwo)
                {
                    // An item whose Tag is neither entity nor field lands in this branch, and the
                    // cast gives null, so the pair falls back to a plain column-text comparison.
                    CWMEnterpriseField one = TLVIOne.Tag as CWMEnterpriseField;
                    CWMEnterpriseField two = TLVITwo.Tag as CWMEnterpriseField;
                    if (one == null || two == null)
                    {
                        compVal = string.CompareOrdinal(TLVIOne.SubItems[Column].Text.ToUpper(), TLVITwo.SubItems[Column].Text.ToUpper());
                        switch (SortOrder)
                        {
                            case SortOrder.Ascending:
                                return compVal;
                            case SortOrder.Descending:
                                return -compVal;
                            default:
                                return 1;
                        }
                    }

                    // Route KeyFields to the top.
                    if (one.IsKeyField != two.IsKeyField)
                    {
                        if (one.IsKeyField)
                            return -1;
                        else
                            return 1;
                    }

                    // Route Local fields to the top
                    if (one.IsLocal != two.IsLocal)
                    {
                        if (one.IsLocal)
                            return -1;
                        else
                            return 1;
                    }

                    // KeyFields sort by their key ordinal -
                    if (one.IsKeyField)
                    {
                        if (one.KeyOrdinal < two.KeyOrdinal)
                            return -1;
                        else if (one.KeyOrdinal > two.KeyOrdinal)
                            return 1;
                        else //Only get here if the KeyOrdinals are the same..
                        {
                            compVal = string.CompareOrdinal(TLVIOne.SubItems[Column].Text.ToUpper(), TLVITwo.SubItems[Column].Text.ToUpper());
                            switch (SortOrder)
                            {
                                case SortOrder.Ascending:
                                    return compVal;
                                case SortOrder.Descending:
                                    return -compVal;
                                default:
                                    return 1;
                            }
                        }
                    }

                    // All others sort by column.
                    else
                    {
                        compVal = string.CompareOrdinal(TLVIOne.SubItems[Column].Text.ToUpper(), TLVITwo.SubItems[Column].Text.ToUpper());
                        switch (SortOrder)
                        {
                            case SortOrder.Ascending:
                                return compVal;
                            case SortOrder.Descending:
                                return -compVal;
                            default:
                                return 1;
                        }
                    }

                }

                // One is an Entity and the other is not, so just sort the Entity..
                else
                {
                    // A mixed pair puts the non-entity first (an entity as x gives 1, as y gives
                    // -1), whatever the sort order.
                    if (boEntityOne)
                        compVal = 1;
                    else
                        compVal = -1;
                }
            }
            // Only reached for a mixed entity and field pair or an out-of-range Column.
            return compVal;
        }

        private bool IsEntity(TreeListViewItem TLVI)
        {
            // Decides the first split in Compare; items with any other Tag, including null, count
            // as non-entities.
            return TLVI.Tag is CWMEnterpriseEntity;
        }

        private bool IsField(TreeListViewItem TLVI)
        {
            return TLVI.Tag is CWMEnterpriseField;
        }
    }
}
