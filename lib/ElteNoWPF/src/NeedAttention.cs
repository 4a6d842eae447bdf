using System;

namespace ElteNoWPF
{
    /// <summary>A view model that asks for its pane to be brought to the user's attention.</summary>
    public interface INeedAttentionInterface
    {
        event EventHandler<NeedAttentionArgs> NeedAttention;
    }

    public class NeedAttentionArgs : EventArgs
    {
        /// <summary>True to take the attention mark away.</summary>
        public bool ClearAttention { get; set; }

        /// <summary>True to mark the pane even while it is selected (and keep the mark when it gets selected).</summary>
        public bool SetPropertyEvenIfSelected { get; set; }
    }
}
