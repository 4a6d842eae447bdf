using System;
using System.Collections.Generic;

namespace ElteNo
{
    /// <summary>The sound pane's synchronized sounds (a sound played in step with the heart beat), as the CTG options follow them.</summary>
    public interface ISoundControl
    {
        /// <summary>The list of synchronized sounds changed.</summary>
        event Action SynchSoundListChangedEvent;

        /// <summary>The selected synchronized sound, or whether it plays, changed.</summary>
        event Action SynchSoundChangedEvent;

        List<string> GetSynchSounds();

        /// <summary>The index of the selected synchronized sound in GetSynchSounds, -1 for none.</summary>
        int SynchedSoundIndex { get; }

        bool IsSynchSoundSelected { get; }

        void ApplySynchSoundIndex(int index);

        void EnableSynchSound(bool enable);
    }
}
