/*
 * Holds a drug's index key as event data, and the key can be read or replaced after construction.
 */
using System;

namespace ObsaVex
{
    public class DrugEventArgs : EventArgs
    {
        int _indexKey;

        public DrugEventArgs(int indexKey)
            : base()
        {
            _indexKey = indexKey;
        }

        public int DrugIndexKey
        {
            get { return _indexKey; }
            set { _indexKey = value; }
        }
    }
}
