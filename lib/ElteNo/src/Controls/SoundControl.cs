/*
 * Drives the manikin's vocal sounds and its heart-beat-synchronized sound through server
 * parameters. Vocal sounds come from a semicolon list shown in a list box. A double-click or the
 * play button toggles the chosen sound by writing its name to SAPS_PlayVocalSound or by clearing
 * it. The synchronized sound list, index and enabled flag are mirrored into a combo box and a
 * check box. Their callbacks also raise SynchSoundListChangedEvent or SynchSoundChangedEvent for
 * other listeners, and the showing flag keeps these mirrored updates from being written back as
 * user edits.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ElteNoWPF;

namespace ElteNo
{
    /// <summary>
    /// The sound pane: the manikin's vocal sounds, played once or repeated and stopped again, and the sound
    /// played in step with the heart beat (the synchronized sounds the CTG options follow).
    /// </summary>
    public class SoundControl : GenericUserControl, ISoundControl
    {
        private readonly ServerParameter vocalSounds, playing, repeat, synchSounds, synchIndex, synchEnabled;
        private readonly ListBox soundList = new ListBox { Dock = DockStyle.Fill };
        private readonly CheckBox repeatBox = new CheckBox { Text = "Repeat", AutoSize = true };
        private readonly ComboBox synchBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 160 };
        private readonly CheckBox synchEnabledBox = new CheckBox { Text = "Synchronized sound", AutoSize = true };
        /// <summary>
        /// True only while ShowSynch fills the controls; the change handlers check it so they don't
        /// write back values that just came from the server.
        /// </summary>
        private bool showing;

        public event Action SynchSoundListChangedEvent;
        public event Action SynchSoundChangedEvent;

        public SoundControl(Form parent) : base(parent)
        {
            vocalSounds = Parameter("SAPS_VocalSounds", UpdateVocalSoundsList);
            playing = Parameter("SAPS_PlayVocalSound");
            repeat = Parameter("SAPS_VocalSoundRepeat");
            // A new list raises the list event; index and enabled changes raise the sound-changed
            // event.
            synchSounds = Parameter("SAPS_SynchSounds", () => { ShowSynch(); SynchSoundListChangedEvent?.Invoke(); });
            synchIndex = Parameter("SAPS_SynchSoundIndex", () => { ShowSynch(); SynchSoundChangedEvent?.Invoke(); });
            synchEnabled = Parameter("SAPS_SynchSoundEnabled", () => { ShowSynch(); SynchSoundChangedEvent?.Invoke(); });

            soundList.DoubleClick += (s, e) => { if (soundList.SelectedItem is string sound) PlayPauseMedia(sound, repeatBox.Checked); };
            synchBox.SelectedIndexChanged += (s, e) => { if (!showing) ApplySynchSoundIndex(synchBox.SelectedIndex); };
            synchEnabledBox.CheckedChanged += (s, e) => { if (!showing) EnableSynchSound(synchEnabledBox.Checked); };
            var play = new Button { Text = "Play / stop", AutoSize = true };
            play.Click += (s, e) => { if (soundList.SelectedItem is string sound) PlayPauseMedia(sound, repeatBox.Checked); };
            var bottom = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
            bottom.Controls.AddRange(new Control[] { play, repeatBox, synchEnabledBox, synchBox });
            Controls.Add(soundList);
            Controls.Add(bottom);
            MinimumSize = new Size(260, 140);
        }

        /// <summary>
        /// Turns a semicolon list into trimmed, non-empty items, e.g. " a; ;b " gives ["a", "b"].
        /// </summary>
        private static List<string> Split(string list) =>
            list.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()).Where(s => s.Length > 0).ToList();

        /// <summary>The sound playing now, or empty.</summary>
        public string PlayingSound => playing.Text;

        /// <summary>Plays the vocal sound, or stops it when it is the one playing.</summary>
        public void PlayPauseMedia(string sound, bool repeated)
        {
            if (string.IsNullOrEmpty(sound))
                return;
            // Asking for the sound already playing stops it by writing an empty name.
            if (PlayingSound == sound)
            {
                playing.Text = "";
                return;
            }
            // The repeat flag is written before the sound name, so it is already in place when the
            // name is set.
            repeat.Bool = repeated;
            playing.Text = sound;
        }

        /// <summary>Shows the vocal sounds of the session (in its language).</summary>
        public void UpdateVocalSoundsList()
        {
            soundList.DataSource = Split(vocalSounds.Text);
        }

        public List<string> GetSynchSounds() => Split(synchSounds.Text);

        /// <summary>
        /// Gives -1 when the parameter isn't connected or the index is past the end of the current
        /// list; with three sounds, index 3 gives -1.
        /// </summary>
        public int SynchedSoundIndex => synchIndex.IsConnected && synchIndex.Int < GetSynchSounds().Count ? synchIndex.Int : -1;

        public bool IsSynchSoundSelected => synchEnabled.Bool && SynchedSoundIndex >= 0;

        public void ApplySynchSoundIndex(int index)
        {
            synchIndex.Int = index;
        }

        public void EnableSynchSound(bool enable)
        {
            synchEnabled.Bool = enable;
        }

        private void ShowSynch()
        {
            showing = true;
            try
            {
                synchBox.DataSource = GetSynchSounds();
                // A -1 index also passes this check and clears the selection.
                synchBox.SelectedIndex = SynchedSoundIndex < synchBox.Items.Count ? SynchedSoundIndex : -1;
                synchEnabledBox.Checked = synchEnabled.Bool;
            }
            finally
            {
                showing = false;
            }
        }
    }
}
