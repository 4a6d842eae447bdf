using System;
using Lleap.Ui.Base.Bases;

namespace ObsaVex
{
    /// <summary>A checkable menu entry: its text, the value it stands for and what choosing it does.</summary>
    public class StringMenuItem : PropertyChangedBase
    {
        /// <summary>
        /// Backing field, so the constructor can set the first state without raising
        /// PropertyChanged.
        /// </summary>
        private bool mIsChecked;

        public StringMenuItem(string header, bool isChecked, object data, Action<StringMenuItem> command)
        {
            Header = header;
            mIsChecked = isChecked;
            Data = data;
            Command = command;
        }

        public string Header { get; }

        public object Data { get; }

        public Action<StringMenuItem> Command { get; set; }

        public bool IsChecked
        {
            get { return mIsChecked; }
            set
            {
                // PropertyChanged is raised even when the value does not change.
                mIsChecked = value;
                NotifyPropertyChanged(nameof(IsChecked));
            }
        }

        /// <summary>Entries of the same text and value are the same entry.</summary>
        public override bool Equals(object obj)
        {
            // The static object.Equals is used for Data, so two entries whose Data are both null
            // still compare equal.
            return obj is StringMenuItem other && other.Header == Header && Equals(other.Data, Data);
        }

        public override int GetHashCode()
        {
            // Only Header is hashed. This agrees with Equals, because equal entries have equal
            // headers; entries that differ only by Data share a hash. A null Header hashes like an
            // empty string.
            return (Header ?? "").GetHashCode();
        }
    }
}
