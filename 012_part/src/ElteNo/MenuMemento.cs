/*
 * Named container for a list of item snapshots, marked serializable so a whole menu can be stored
 * as one object.
 */
using System;
using System.Collections.Generic;

namespace ElteNo
{
    [Serializable]
    public class MenuMemento
    {
        private List<MenuItemMemento> mementoList;
        private string name;

        public List<MenuItemMemento> MementoList
        {
            get { return mementoList; }
            set { mementoList = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }
    }
}
