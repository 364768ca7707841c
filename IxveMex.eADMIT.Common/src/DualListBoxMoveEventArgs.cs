/*
 * Carries the data of a DualListBox move to MovedRight and MovedLeft handlers: the moved items,
 * both ListBox controls, and ArrayList snapshots of both lists taken after the move.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace IxveMex.eADMIT.Common
{
    public class DualListBoxMoveEventArgs : EventArgs
    {
        private ArrayList _itemsMoved;
        private ListBox _sourceList;
        private ListBox _destinationList;
        private ArrayList _sourceItems;
        private ArrayList _destinationItems;

        /// <summary>
        /// For both directions DualListBox passes its left box as srcList and its right box as
        /// destList, so SourceList always means the left box, not where the items came from.
        /// </summary>
        public DualListBoxMoveEventArgs(ArrayList items, ListBox srcList, 
                                                                	ListBox destList, ArrayList srcItems, ArrayList destItems)
        {
            _itemsMoved = items;
            _sourceList = srcList;
            _destinationList = destList;
            _sourceItems = srcItems;
            _destinationItems = destItems;
        }

        /// <summary>
        /// Items in the order they were moved.
        /// </summary>
        public ArrayList MovedItems
        {
            get { return _itemsMoved; }
        }

        /// <summary>
        /// Settable, unlike the item lists.
        /// </summary>
        public ListBox SourceList
        {
            get { return _sourceList; }
            set { _sourceList = value; }
        }

        public ListBox DestinationList
        {
            get { return _destinationList; }
            set { _destinationList = value; }
        }

        public ArrayList SourceItems
        {
            get { return _sourceItems; }
        }

        public ArrayList DestinationItems
        {
            get { return _destinationItems; }
        }
    }
}
