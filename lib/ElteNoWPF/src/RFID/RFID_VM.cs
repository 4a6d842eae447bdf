using System;
using System.Collections.ObjectModel;

namespace ElteNoWPF
{
    /// <summary>
    /// The manikin's RFID reader (drugs and equipment tagged with RFID): the tags read, whether the reader
    /// registers them by itself (auto mode, the patient-case mode) and its acknowledge sounds (AckNack).
    /// </summary>
    public class RFID_VM : Base_VM
    {
        private readonly ServerParameter tagRead;
        private readonly ServerParameter autoMode;

        public RFID_VM()
        {
            tagRead = EventParameter("SAPS_RFIDTagRead", () =>
            {
                if (tagRead.Text.Length > 0)
                    Tags.Insert(0, tagRead.Text);
            });
            autoMode = Parameter("SAPS_RFIDAutoMode", () => NotifyPropertyChanged(nameof(AutoMode)));
            AckNack = new RFIDAckNack(Parameter("SAPS_RFIDAckNackEnabled"));
        }

        /// <summary>The tags read in the session, newest first.</summary>
        public ObservableCollection<string> Tags { get; } = new ObservableCollection<string>();

        public bool AutoMode { get => autoMode.Bool; set => autoMode.Bool = value; }

        public RFIDAckNack AckNack { get; }
    }

    /// <summary>
    /// The reader's acknowledge (ack/nack) sounds: kept quiet while the start-or-edit window is up (tags read then
    /// are only set-up), and back as they were after.
    /// </summary>
    public class RFIDAckNack
    {
        private readonly ServerParameter enabled;
        private bool? before;

        internal RFIDAckNack(ServerParameter enabled)
        {
            this.enabled = enabled;
        }

        public bool Enabled => enabled.Bool;

        public void BeforeStartOrEditDialog()
        {
            if (before == null)
                before = enabled.Bool;
            enabled.Bool = false;
        }

        public void AfterStartOrEditDialog()
        {
            if (before != null)
                enabled.Bool = before.Value;
            before = null;
        }
    }
}
