/*
 * Bridges the simulator's eye parameters and the rest of the program. Setter methods write values
 * into an ISimulatorParameters store, and change callbacks read values back and raise them as
 * typed events. Callbacks are registered only when Initialize runs, while
 * TriggerEventsWithInitialState calls the same callbacks directly so subscribers receive the
 * current state without waiting for a change. Every callback ignores its sender and args and
 * rereads the store, which is what makes that direct call work. The ShutDown flag, taken from the
 * shutdown parameter, holds back the blink and eye-open events while it is set.
 */
using static Zalrevel.ScenarioFileLib.Enumerations;
using SimulatorApi;
using SimulatorService.Events;
using System;
using System.Threading;

namespace SimulatorService
{
    public class EyeService
    {
        /// The frequency with which to blink.
        public enum BlinkingFrequency
        {
            /// <summary>
            /// Values 0 to 4 are levels written to the blinking-frequency override parameter;
            /// SetBlinkingFrequency turns 5 to 7 into single Blink calls instead, and
            /// OnBlinkingFrequencyChanged reports any undefined stored value as NORMAL.
            /// </summary>
            OFF = 0, INFREQUENTLY = 1, NORMAL = 2, FREQUENTLY = 3, SEIZURE = 4,
            // Immediate indications
            ONELEFT = 5,  ONERIGHT = 6, ONEBOTH = 7
        }

        /// <summary>
        /// LEFT, RIGHT and BOTH_EYES equal the integers Blink writes to the blink command
        /// parameter, and incoming command values are cast straight back to this type; Blink never
        /// writes RESET to that parameter.
        /// </summary>
        public enum BlinkSignal
        {
            RESET = -1,
            LEFT = 0,
            RIGHT = 1,
            BOTH_EYES = 2
        }

        /// <summary>
        /// The two sizes the eye pupils can have.
        /// </summary>
        /// <remarks>values corresponds to values in the parameter list</remarks>
        public enum PupilSize
        {
            /// <summary>
            /// Classified form of a raw pupil reading, produced by PupilSizeFromInt.
            /// </summary>
            SMALL = 0,
            MEDIUM = 1,
            BIG = 2
        }

        /// <summary>
        /// The possible overrides of pupil size.
        /// </summary>
        public enum PupilSizeOverride
        {
            /// <summary>
            /// Raw integers written to the override parameters; read back through PupilSizeFromInt,
            /// each lands on its own size.
            /// </summary>
            SMALL = 1,
            MEDIUM = 3,
            BIG = 6
        }

        public enum Eye
        {
            LEFT, RIGHT
        }

        /// <summary>
        /// Indicates type of speed, that should be performed on papillae.
        /// </summary>
        public enum PapillaeSpeed
        {
            /// <summary>
            /// None is raised when either eye has no pupil response or both pupils are SMALL;
            /// Normal and Slow come from casting the ReducedPapillaeSpeedMode integer.
            /// </summary>
            None = -1,
            Normal = 0,
            Slow = 1,
        }

        /// <summary>
        /// The store every property reads from and every setter writes to, fixed at construction.
        /// </summary>
        private readonly ISimulatorParameters _params;

        /// <summary>
        /// Set only by OnEyesShutdownChanged and false until it first runs; while true, Blinked and
        /// EyeOpened are not raised and the blinking frequency is not refreshed after a blink
        /// command.
        /// </summary>
        public bool ShutDown { get; private set; }

        /// <summary>
        /// When false, RefreshLidStatus raises nothing.
        /// </summary>
        public bool SupportsEyelidStatus => _params.Contains(ParameterName.EyelidStatus);

        public bool SupportsLightSensitivity => _params.Contains(ParameterName.LightSensitivity);

        public bool LinkedPupils => _params.ReadBool(ParameterName.SAPSLinkedPupils);

        public string EyelidStatus => _params.ReadString(ParameterName.EyelidStatus);

        /// <summary>
        /// Cached enum form of EyelidStatus, updated in OnLidStatusChanged; it stays CLOSED until
        /// that callback first runs, whereas EyelidStatus reads the store on each access.
        /// </summary>
        public EyelidStatusEnum LidStatus { get; private set; } = EyelidStatusEnum.CLOSED;

        // The last blink. RESET indicates that there has been no blinking.
        public BlinkSignal LatestBlinkSignal { get; private set; } = BlinkSignal.RESET;

        public bool LeftEyeOpen => _params.ReadBool(ParameterName.OpenEyesLeft);

        public bool RightEyeOpen => _params.ReadBool(ParameterName.OpenEyesRight);

        public bool HalfWayOpen => _params.ReadBool(ParameterName.HalfWayOpen);

        /// <summary>
        /// Specifies a code block that will be called, if the blinking frequency changes.
        /// </summary>
        public event EventListener<BlinkingFrequency> BlinkingFrequencyChanged;

        /// <summary>
        /// Raised when the light-in-eyes parameter reads 0.
        /// </summary>
        public event EventListener ExamimationStopped;

        /// <summary>
        /// Specifies a code block be called, if the examination of the eyes.
        /// The parameter indicates the left or right eye being examined.
        /// </summary>
        public event EventListener<Eye> ExaminationStarted;

        public event EventListener PupilsLinked;
        public event EventListener PupilsUnlinked;

        public event EventListener<BlinkSignal> Blinked;

        public event EventListener<EyeLightSensitivityEnum> LightSensivityChanged;

        public event EventListener<EyelidStatusEnum> LidStatusChanged;

        public event EventListener<bool> ShutdownChanged;

        public event EventListener<Eye, PupilSize> PupilSizeChanged;

        public event EventListener<Eye, bool> EyeOpened;

        public event EventListener<bool> HalfWayOpened;

        public event EventListener<PapillaeSpeed> PapillaeSpeedChanged;

        /// <summary>
        /// With no store passed, falls back to the shared SimulatorApi parameters, so a caller can
        /// supply its own store instead.
        /// </summary>
        public EyeService(ISimulatorParameters parameters = null)
        {
            _params = parameters ?? SimulatorApi.SimulatorApi.Parameters;
        }

        /// <summary>
        /// Must run before any parameter change reaches the events; constructing the service alone
        /// registers no callbacks.
        /// </summary>
        public void Initialize()
        {
            Subscribe();
        }

        private void Subscribe()
        {
            // Several parameters share a callback: ReducedPapillaeSpeedMode and both no-response
            // parameters all route to OnNoPupilResponseAnyEye, which recomputes the papillae speed
            // from all of its inputs.
            _params.Subscribe(ParameterName.LightInEyes, OnLightInEyesChanged, false);
            _params.Subscribe(ParameterName.BlinkingFrequenzy, OnBlinkingFrequencyChanged, false);
            _params.Subscribe(ParameterName.EyesShutdown, OnEyesShutdownChanged, true);
            _params.Subscribe(ParameterName.SAPSLinkedPupils, OnLinkedPupilsChanged, true);
            _params.Subscribe(ParameterName.SAPSBlinkEyeCommand, OnBlinkSignalStateChanged, false);
            _params.Subscribe(ParameterName.SAPSBlinkEyeCommandLocal, OnBlinkSignalLocalStateChanged, false);
            _params.Subscribe(ParameterName.LightSensitivity, OnLightSensitivityChanged, false);
            _params.Subscribe(ParameterName.EyelidStatus, OnLidStatusChanged, false);
            _params.Subscribe(ParameterName.CurrentPupilSizeLeftDoc, OnLeftPupilSizeChanged, false);
            _params.Subscribe(ParameterName.CurrentPupilSizeRightDoc, OnRightPupilSizeChanged, false);
            _params.Subscribe(ParameterName.OpenEyesLeft, OnOpenEyesLeft, false);
            _params.Subscribe(ParameterName.OpenEyesRight, OnOpenEyesRight, false);
            _params.Subscribe(ParameterName.HalfWayOpen, OnHalfWayOpen, false);
            _params.Subscribe(ParameterName.ReducedPapillaeSpeedMode, OnNoPupilResponseAnyEye, false);
            _params.Subscribe(ParameterName.NoPupilResponseLeftEye, OnNoPupilResponseAnyEye, false);
            _params.Subscribe(ParameterName.NoPupilResponseRightEye, OnNoPupilResponseAnyEye, false);
        }

        /// <summary>
        /// Shutdown, pupil linking, light-in-eyes and blink commands are not replayed here.
        /// PapillaeSpeedChanged is raised three times: once from each pupil-size callback and once
        /// from the final call.
        /// </summary>
        public void TriggerEventsWithInitialState()
        {
            RefreshLidStatus();
            RefreshLightSensitivity();
            RefreshBlinkingFrequency();
            OnLeftPupilSizeChanged(null, null);
            OnRightPupilSizeChanged(null, null);
            OnOpenEyesLeft(null, null);
            OnOpenEyesRight(null, null);
            OnHalfWayOpen(null, null);
            OnNoPupilResponseAnyEye(null, null);
        }

        /// <summary>
        /// When the store lacks the eyelid parameter, no event fires and LidStatus keeps its
        /// previous value.
        /// </summary>
        public void RefreshLidStatus()
        {
            if (SupportsEyelidStatus)
            {
                OnLidStatusChanged(null, null);
            }
        }

        public void RefreshLightSensitivity()
        {
            if (SupportsLightSensitivity)
            {
                OnLightSensitivityChanged(null, null);
            }
        }

        /// <summary>
        /// Also called after each shared blink command while not shut down.
        /// </summary>
        public void RefreshBlinkingFrequency()
        {
            OnBlinkingFrequencyChanged(null, null);
        }

        /// <summary>
        /// Sends a blink command for the left eye, the right eye or both eyes.
        /// BlinkSignal.RESET is the only special signal, which instead reverts control
        /// to being driven by configuration instead.
        /// </summary>
        /// <param name="signal">The signal for blinking left eye(0), right eye(1), both eyes(2) or reset the eyes(never gets to DCE)</param>
        public void Blink(BlinkSignal signal = BlinkSignal.RESET)
        {
            // A value outside the four named signals matches no case and writes nothing.
            switch (signal)
            {
                case BlinkSignal.RESET:
                    // Return control to the DCE (mode BLINKING)
                    _params.Write(ParameterName.ResetOpenEyes, 0);
                    break;

                case BlinkSignal.LEFT:
                    // Blink left eye
                    _params.Write(ParameterName.SAPSBlinkEyeCommand, 0);
                    break;

                case BlinkSignal.RIGHT:
                    // Blink right eye
                    _params.Write(ParameterName.SAPSBlinkEyeCommand, 1);
                    break;

                case BlinkSignal.BOTH_EYES:
                    // Blink both eyes
                    _params.Write(ParameterName.SAPSBlinkEyeCommand, 2);
                    break;
            }
        }

        /// <summary>
        /// Writes the override as its raw integer, for example MEDIUM as 3. With linked pupils,
        /// setting the right eye also sets the left through one recursive call; setting the left
        /// eye never touches the right, so the recursion stops after one level.
        /// </summary>
        public void SetPupilSize(Eye eye, PupilSizeOverride size)
        {
            ParameterName paramName = eye == Eye.LEFT ?
                ParameterName.DocOverridePupilSizeLeft : ParameterName.DocOverridePupilSizeRight;
            _params.Write(paramName, (int)size);

            if (eye == Eye.RIGHT && LinkedPupils)
            {
                SetPupilSize(Eye.LEFT, size);
            }
        }

        /// <summary>
        /// Sets a new blinking frequency in the datamodel.
        /// </summary>
        /// <param name="frequency">The blink frequency to set</param>
        /// <exception cref="ArgumentOutOfRangeException">Thrown if the passed in value is not a BlinkingFrequency value</exception>
        public void SetBlinkingFrequency(BlinkingFrequency frequency)
        {
            // Levels 0 to 4 are stored as their own integer in the override parameter, while the
            // one-shot values 5 to 7 are not written there and become blink commands.
            switch (frequency)
            {
                case BlinkingFrequency.OFF:
                    _params.Write(ParameterName.OverrideBlinkingFrequenzy, (int)BlinkingFrequency.OFF);
                    break;

                case BlinkingFrequency.INFREQUENTLY:
                    _params.Write(ParameterName.OverrideBlinkingFrequenzy, (int)BlinkingFrequency.INFREQUENTLY);
                    break;

                case BlinkingFrequency.NORMAL:
                    _params.Write(ParameterName.OverrideBlinkingFrequenzy, (int)BlinkingFrequency.NORMAL);
                    break;

                case BlinkingFrequency.FREQUENTLY:
                    _params.Write(
                        ParameterName.OverrideBlinkingFrequenzy,
                        (int)BlinkingFrequency.FREQUENTLY);
                    break;

                case BlinkingFrequency.SEIZURE:
                    _params.Write(
                        ParameterName.OverrideBlinkingFrequenzy,
                        (int)BlinkingFrequency.SEIZURE);
                    break;

                // Immediate indications in "BlinkingFrequency" are instead mapped to an Blink() command as we use
                // this to control both types of actions for eye blinking
                case BlinkingFrequency.ONELEFT:
                    Blink(BlinkSignal.LEFT);
                    break;

                case BlinkingFrequency.ONERIGHT:
                    Blink(BlinkSignal.RIGHT);
                    break;

                case BlinkingFrequency.ONEBOTH:
                    Blink(BlinkSignal.BOTH_EYES);
                    break;

                default:
                    throw new ArgumentOutOfRangeException(nameof(frequency), frequency, null);
            }
        }

        /// <summary>
        /// Converts with EyelidStatusEnumToString from the statically imported Enumerations and
        /// stores the text; the string overload writes whatever text it is given.
        /// </summary>
        public void SetLidStatus(EyelidStatusEnum status)
        {
            SetLidStatus(EyelidStatusEnumToString(status));
        }

        public void SetLidStatus(string blinkingMode)
        {
            _params.Write(ParameterName.EyelidStatus, blinkingMode);
        }

        /// <summary>
        /// Stored as text; OnLightSensitivityChanged later parses it back into
        /// EyeLightSensitivityEnum.
        /// </summary>
        public void SetLightSensitivity(string sensitivity)
        {
            _params.Write(ParameterName.LightSensitivity, sensitivity);
        }

        /// <summary>
        /// Stored as 1 here and 0 in UnlinkPupils; OnLinkedPupilsChanged treats any nonzero value
        /// as linked.
        /// </summary>
        public void LinkPupils()
        {
            _params.Write(ParameterName.SAPSLinkedPupils, 1);
        }

        public void UnlinkPupils()
        {
            _params.Write(ParameterName.SAPSLinkedPupils, 0);
        }

        /// <summary>
        /// Uses SAPSResetEyesCommand, unlike Blink(RESET), which writes ResetOpenEyes; neither
        /// changes LatestBlinkSignal.
        /// </summary>
        public void Reset()
        {
            _params.Write(ParameterName.SAPSResetEyesCommand, 1);
        }

        /// <summary>
        /// The only way LatestBlinkSignal returns to RESET, since an incoming RESET command leaves
        /// it unchanged.
        /// </summary>
        public void ResetLastestBlinkSignal()
        {
            LatestBlinkSignal = BlinkSignal.RESET;
        }

        /// <summary>
        /// Queues the sequence on the thread pool and returns at once, so the caller is not held
        /// through the roughly 1.9 seconds of sleeps.
        /// </summary>
        public void CloseEyesOnSneeze_EasterEgg()
        {
            ThreadPool.QueueUserWorkItem(o => ClosingEyesOnSneeze());
        }

        /// <summary>
        /// The thresholds put the override values on their sizes: 1 gives SMALL, 3 gives MEDIUM, 6
        /// gives BIG; any reading from 3 to 5 is MEDIUM, and zero or negative readings are SMALL.
        /// </summary>
        public static PupilSize PupilSizeFromInt(int value)
        {
            if (value >= 6)
            {
                return PupilSize.BIG;
            }

            if (value <= 2)
            {
                return PupilSize.SMALL;
            }

            return PupilSize.MEDIUM;
        }

        /// <summary>
        /// Integers outside 0 to 2 become MEDIUM instead of throwing. Integers in range are cast to
        /// PupilSize, for example 2 gives BIG and then 6, so the throwing default of the other
        /// overload is never reached from here.
        /// </summary>
        public static PupilSizeOverride PupilSizeToOverride(int size)
        {
            if (size < 0 || size > 2)
            {
                return PupilSizeOverride.MEDIUM;
            }

            return PupilSizeToOverride((PupilSize)size);
        }

        /// <summary>
        /// Throws for any PupilSize value other than the three named ones.
        /// </summary>
        public static PupilSizeOverride PupilSizeToOverride(PupilSize size)
        {
            switch (size)
            {
                case PupilSize.SMALL:
                    return PupilSizeOverride.SMALL;

                case PupilSize.MEDIUM:
                    return PupilSizeOverride.MEDIUM;

                case PupilSize.BIG:
                    return PupilSizeOverride.BIG;

                default:
                    throw new ArgumentOutOfRangeException(nameof(size), size, null);
            }
        }

        private void OnLightInEyesChanged(object sender, EventArgs args)
        {
            int newVal = _params.ReadInt(ParameterName.LightInEyes);
            // Values other than 0, 1 and 2 raise no event.
            switch (newVal)
            {
                case 0:
                    ExamimationStopped?.Invoke();
                    break;

                // Inform subscribers about which eye the light is currently in
                case 1:
                    // Left eye is 1
                    ExaminationStarted?.Invoke(Eye.LEFT);
                    break;

                case 2:
                    // Right eye is 2
                    ExaminationStarted?.Invoke(Eye.RIGHT);
                    break;
            }
        }

        private void OnBlinkingFrequencyChanged(object sender, EventArgs args)
        {
            int value = _params.ReadInt(ParameterName.BlinkingFrequenzy);
            // Every defined value passes through, including 5 to 7; a stored 9, for example, is
            // reported as NORMAL.
            BlinkingFrequency freq = Enum.IsDefined(typeof(BlinkingFrequency), value) ?
                (BlinkingFrequency)value : BlinkingFrequency.NORMAL;

            BlinkingFrequencyChanged?.Invoke(freq);
        }

        private void OnEyesShutdownChanged(object sender, EventArgs args)
        {
            int value = _params.ReadInt(ParameterName.EyesShutdown);
            // Any positive value counts as shut down, and 0 or a negative value clears it;
            // subscribers are notified even when the flag did not change.
            ShutDown = value > 0;

            ShutdownChanged?.Invoke(ShutDown);
        }

        private void OnLinkedPupilsChanged(object sender, EventArgs args)
        {
            int val = _params.ReadInt(ParameterName.SAPSLinkedPupils);
            // Only 0 counts as unlinked; any other value raises PupilsLinked.
            if (val == 0)
            {
                PupilsUnlinked?.Invoke();
            }
            else
            {
                PupilsLinked?.Invoke();
            }
        }

        private void OnAnyBlinkSignalStateChanged(ParameterName param)
        {
            BlinkSignal signal = (BlinkSignal)_params.ReadInt(param);

            // A RESET reading keeps the previous signal, so LatestBlinkSignal holds the last real
            // blink after the command clears; it is updated even while shut down, though Blinked
            // is not raised then.
            if (signal != BlinkSignal.RESET)
            {
                LatestBlinkSignal = signal;
            }

            if (!ShutDown && signal != BlinkSignal.RESET)
            {
                Blinked?.Invoke(signal);
            }
        }

        /// <summary>
        /// Only the shared command parameter re-raises BlinkingFrequencyChanged after the blink;
        /// the local one does not.
        /// </summary>
        private void OnBlinkSignalStateChanged(object sender, EventArgs args)
        {
            OnAnyBlinkSignalStateChanged(ParameterName.SAPSBlinkEyeCommand);

            if (!ShutDown)
            {
                RefreshBlinkingFrequency();
            }
        }

        private void OnBlinkSignalLocalStateChanged(object sender, EventArgs args)
        {
            OnAnyBlinkSignalStateChanged(ParameterName.SAPSBlinkEyeCommandLocal);
        }

        private void OnLightSensitivityChanged(object sender, EventArgs e)
        {
            string val = _params.ReadString(ParameterName.LightSensitivity);
            // If parsing fails, parsedVal holds the enum's default value and that value is still
            // raised.
            _ = Enum.TryParse(val, out EyeLightSensitivityEnum parsedVal);
            LightSensivityChanged?.Invoke(parsedVal);
        }

        private void OnLidStatusChanged(object sender, EventArgs args)
        {
            string data = _params.ReadString(ParameterName.EyelidStatus);

            // Assigned before the event so that handlers reading LidStatus see the new value.
            LidStatus = EyelidStatusEnumFromString(data);
            LidStatusChanged?.Invoke(LidStatus);
        }

        /// <summary>
        /// Ends by recomputing the papillae speed, because that speed depends on both pupil sizes.
        /// </summary>
        private void OnAnyPupilSizeChanged(Eye eye, ParameterName parameterName)
        {
            PupilSize size = PupilSizeFromInt(_params.ReadInt(parameterName));
            PupilSizeChanged?.Invoke(eye, size);

            OnNoPupilResponseAnyEye(null, null);
        }

        private void OnLeftPupilSizeChanged(object sender, EventArgs args)
        {
            OnAnyPupilSizeChanged(Eye.LEFT, ParameterName.CurrentPupilSizeLeftDoc);
        }

        private void OnRightPupilSizeChanged(object sender, EventArgs args)
        {
            OnAnyPupilSizeChanged(Eye.RIGHT, ParameterName.CurrentPupilSizeRightDoc);
        }

        private void OnOpenEyes(Eye eye, ParameterName paramName)
        {
            // Returns before reading the store, so no open-state event fires while shut down.
            if (ShutDown)
            {
                return;
            }

            // Only the integer 1 counts as open; 0, 2 or any other value is reported as closed.
            bool open = _params.ReadInt(paramName) == 1;
            EyeOpened?.Invoke(eye, open);
        }

        private void OnOpenEyesLeft(object sender, EventArgs args)
        {
            OnOpenEyes(Eye.LEFT, ParameterName.OpenEyesLeft);
        }

        private void OnOpenEyesRight(object sender, EventArgs args)
        {
            OnOpenEyes(Eye.RIGHT, ParameterName.OpenEyesRight);
        }

        private void OnHalfWayOpen(object sender, EventArgs e)
        {
            // As with the open-eye parameters, only the integer 1 means half-way open.
            bool halfWay = _params.ReadInt(ParameterName.HalfWayOpen) == 1;
            HalfWayOpened?.Invoke(halfWay);
        }

        /// <summary>
        /// Reached only from OnNoPupilResponseAnyEye, after both no-response flags were found
        /// false.
        /// </summary>
        private void OnReducedPapillaeSpeedChange(object sender, EventArgs args)
        {
            PupilSize sizeLeft = PupilSizeFromInt(_params.ReadInt(ParameterName.CurrentPupilSizeLeftDoc));
            PupilSize sizeRight = PupilSizeFromInt(_params.ReadInt(ParameterName.CurrentPupilSizeRightDoc));

            // Readings of 1 and 2, for example, both classify as SMALL and give None. If either
            // pupil is MEDIUM or BIG, the ReducedPapillaeSpeedMode integer is cast without a
            // check, so -1, 0 and 1 give None, Normal and Slow.
            if (sizeLeft == PupilSize.SMALL && sizeRight == PupilSize.SMALL)
            {
                PapillaeSpeedChanged?.Invoke(PapillaeSpeed.None);
                return;
            }

            var pupilSpeed =
                (PapillaeSpeed)_params.ReadInt(ParameterName.ReducedPapillaeSpeedMode);


            PapillaeSpeedChanged?.Invoke(pupilSpeed);
        }

        private void OnNoPupilResponseAnyEye(object sender, EventArgs args)
        {
            bool noPupilResponseLeft = _params.ReadBool(ParameterName.NoPupilResponseLeftEye);
            bool noPupilResponseRight = _params.ReadBool(ParameterName.NoPupilResponseRightEye);

            // An eye without a pupil response forces None without the pupil sizes being read.
            if (noPupilResponseLeft || noPupilResponseRight)
            {
                PapillaeSpeedChanged?.Invoke(PapillaeSpeed.None);
            }
            else
            {
                OnReducedPapillaeSpeedChange(sender, args);
            }
        }

        private void ClosingEyesOnSneeze()
        {
            // The text is saved before closing, so the last write restores whatever status was
            // set, even text that EyelidStatusEnum does not name.
            string originalLidStatus = EyelidStatus;
            SetLidStatus(EyelidStatusEnum.CLOSED);
            // The lids stay closed for 1.5 s, then open for 0.4 s, and then the saved status is
            // written back.
            Thread.Sleep(1500);
            SetLidStatus(EyelidStatusEnum.OPEN);
            Thread.Sleep(400);
            SetLidStatus(originalLidStatus);
        }
    }
}
