/*
 * StateEvent is a bindable item for one state event: its id and translated display name, an icon
 * name, set and unset event strings, details, a value, activity and visibility flags and set and
 * unset timestamps. Setting Id looks up a translation that also becomes DisplayName. Initialize
 * stores the parent and snapshots HideInactive so that ResetChanges can restore it later. Icons
 * are loaded on first use and cached in a static dictionary shared by all instances. StartFadeout
 * runs two dispatcher timers: the first marks the event as fading and the second deactivates it,
 * and each then calls Parent.Update, so Initialize must have run before a fade-out starts.
 */
using ElteNoPublic.Tools;
using ObsaVex;
using Lleap.Ui.Base.Bases;
using Lleap.EventHub.Handler.Extensions;
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using SapsCommonResources;
using Zalrevel.ManikinCapabilitiesHelper;
using System.Windows.Threading;

namespace InstructorApplication
{
    public class StateEvent : PropertyChangedBase
    {
        /// <summary>
        /// Seconds before IsFadingOut turns on, within the 8-second fade-out. It is read only when
        /// the middle timer is first created in StartFadeout, so later changes do not affect an
        /// existing timer.
        /// </summary>
        public double FadeOutStartTime = 4;

        /// <summary>
        /// Kept out of XML serialization; it is set only through Initialize or copied by Clone.
        /// </summary>
        [XmlIgnore]
        public IStateEventParent Parent { get; private set; }

        /// <summary>
        /// Copies backing fields directly, bypassing the setters, so no change notifications fire
        /// and the Id translation is not rerun. The timers and FadeOutStartTime are not copied, so
        /// a clone starts with no fade-out running and uses the default delay of 4 seconds.
        /// </summary>
        public StateEvent Clone()
        {
            return new StateEvent
            {
                Parent = Parent,
                isClone = true,
                hideInactiveOriginal = hideInactiveOriginal,
                hideInactive = hideInactive,
                onlyShowIfInScenario = onlyShowIfInScenario,
                image = image,
                id = id,
                translatedId = translatedId,
                displayName = displayName,
                specificId = specificId,
                setEvent = setEvent,
                unsetEvent = unsetEvent,
                details = details,
                val = val,
                isActive = isActive,
                isNotActive = isNotActive,
                IsExcluded = IsExcluded,
                isFadingOut = isFadingOut,
                isNotFadingOut = isNotFadingOut,
                isVisible = isVisible,
                timestampSet = timestampSet,
                timestampUnset = timestampUnset
            };
        }

        private bool isClone;
        public bool IsClone
        {
            get { return isClone; }
            set
            {
                if (isClone == value) return;
                isClone = value;
                NotifyPropertyChanged(() => IsClone);
            }
        }

        /// <summary>
        /// Value of HideInactive captured in Initialize; ResetChanges writes it back.
        /// </summary>
        private bool hideInactiveOriginal;
        private bool hideInactive;
        public bool HideInactive
        {
            get { return hideInactive; }
            set
            {
                if (hideInactive == value) return;
                hideInactive = value;
                NotifyPropertyChanged(() => HideInactive);
            }
        }

        private bool onlyShowIfInScenario;
        public bool OnlyShowIfInScenario
        {
            get { return onlyShowIfInScenario; }
            set
            {
                if (onlyShowIfInScenario == value) return;
                onlyShowIfInScenario = value;
                NotifyPropertyChanged(() => OnlyShowIfInScenario);
            }
        }

        private string image;
        public string Image
        {
            get { return image; }
            set
            {
                if (image == value) return;
                image = value;
                NotifyPropertyChanged(() => Image);
                NotifyPropertyChanged(() => DisplayName);
            }
        }

        private string id;
        public string Id
        {
            get { return id; }
            set
            {
                if (id == value) return;
                id = value;
                // Ids that already carry this prefix are used as the translation key unchanged;
                // any other id gets "StateEvent_" in front, so id "X" is looked up as
                // "StateEvent_X". A null id that differs from the current one throws here, because
                // StartsWith is called on it.
                if (id.StartsWith("Zalrevel.Event"))
                    translatedId = Translator.gettextTranslate(id, false);
                else
                    translatedId = Translator.gettextTranslate("StateEvent_" + id, false);
                // Overwrites any custom DisplayName with the translation; the field is written
                // directly and the DisplayName notification below covers it.
                displayName = translatedId;
                NotifyPropertyChanged(() => Id);
                NotifyPropertyChanged(() => DisplayName);
            }
        }

        private string translatedId;
        private DateTime timestampSet;
        private DateTime timestampUnset;

        /// <summary>
        /// Goes through the setters so bound views are notified. Setting IsActive to false also
        /// stops both fade-out timers. Id, Image, SetEvent, UnsetEvent, Value and IsVisible are
        /// left unchanged.
        /// </summary>
        public void ResetChanges()
        {
            HideInactive = hideInactiveOriginal;
            DisplayName = translatedId;
            SpecificId = null;
            Details = null;
            IsActive = false;
            IsExcluded = false;
            TimeStampSet = new DateTime();
            TimeStampUnset = new DateTime();
        }

        /// <summary>
        /// Must be called after HideInactive has its configured value, since that value becomes the
        /// one ResetChanges restores.
        /// </summary>
        public void Initialize(IStateEventParent parent)
        {
            hideInactiveOriginal = HideInactive;
            Parent = parent;
        }

        /// <summary>
        /// Only the "bp" and "bpauto" icons are switched: "bpauto" when the current manikin type
        /// supports either NIBP sensor on any platform, otherwise "bp". Any other icon name is left
        /// as it is.
        /// </summary>
        public void UpdateGUIFromCompatibility()
        {
            if (Image == "bp" || Image == "bpauto")
            {
                var type = SessionManager.get().ManikinType;
                var model = ManikinCapabilitiesModel.get();
                if (model.IsSensorCompatible("Zalrevel.Sensor.NIBP left side", Zalrevel.ManikinCapabilitiesLib.Enumerations.PlatformNameEnum.ALL, type) ||
                    model.IsSensorCompatible("Zalrevel.Sensor.NIBP right side", Zalrevel.ManikinCapabilitiesLib.Enumerations.PlatformNameEnum.ALL, type))
                    Image = "bpauto";
                else
                    Image = "bp";
            }
        }

        /// <summary>
        /// Not serialized; ResetChanges sets it to default(DateTime), which serves as the unset
        /// value.
        /// </summary>
        [XmlIgnore]
        public DateTime TimeStampSet
        {
            get => timestampSet;
            set
            {
                if (timestampSet == value) 
                    return;

                timestampSet = value;
                this.NotifyPropertyChanged(() => TimeStampSet);
            }
        }

        [XmlIgnore]
        public DateTime TimeStampUnset
        {
            get => timestampUnset;
            set
            {
                if (timestampUnset == value)
                    return;

                timestampUnset = value;
                NotifyPropertyChanged(() => TimeStampUnset);
            }
        }

        private string displayName;
        public string DisplayName
        {
            get { return displayName; }
            set
            {
                if (displayName == value) return;
                displayName = value;
                NotifyPropertyChanged(() => DisplayName);
            }
        }

        private string specificId;
        public string SpecificId
        {
            get { return specificId; }
            set
            {
                if (specificId == value) return;
                specificId = value;
                NotifyPropertyChanged(() => SpecificId);
            }
        }

        private string setEvent;
        public string SetEvent
        {
            get { return setEvent; }
            set
            {
                if (setEvent == value) return;
                setEvent = value;
                NotifyPropertyChanged(() => SetEvent);
            }
        }

        private string unsetEvent;
        public string UnsetEvent
        {
            get { return unsetEvent; }
            set
            {
                if (unsetEvent == value) return;
                unsetEvent = value;
                NotifyPropertyChanged(() => UnsetEvent);
            }
        }

        private string details;
        public string Details
        {
            get { return details; }
            set
            {
                if (details == value) return;
                details = value;
                NotifyPropertyChanged(() => Details);
            }
        }

        private string val;
        public string Value
        {
            get { return val; }
            set
            {
                if (val == value) return;
                val = value;
                NotifyPropertyChanged(() => Value);
            }
        }

        #region Images

        private enum ImageState { Starting, Active, Inactive }

        /// <summary>
        /// Keyed by the full pack URI and static, so every instance with the same icon and state
        /// shares one BitmapImage. Failed loads are not stored, so each later access retries and
        /// logs again.
        /// </summary>
        private static readonly Dictionary<string, BitmapImage> list = new Dictionary<string, BitmapImage>();

        //We do not load the images until they are actually used
        private static BitmapImage LoadImage(string iconName, ImageState imageState)
        {
            // ToLower below uses the current culture; with the invariant culture "Inactive" always
            // becomes "inactive", whereas a Turkish culture would produce a dotless i and a wrong
            // file name. The previous culture is restored in finally, including after the early
            // cache return.
            var previousCulture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;

            string uri = null;

            try
            {
                uri = "pack://application:,,,/Resources/Images/state_" + iconName + "_" + imageState.ToString().ToLower() + ".png";

                if (list.TryGetValue(uri, out BitmapImage img))
                    return img;

                img = new BitmapImage();
                img.BeginInit();
                img.UriSource = new Uri(uri, UriKind.Absolute);
                img.EndInit();
                list.Add(uri, img);
                return img;
            }
            catch (Exception ex)
            {
                // Returns null so the binding shows no image instead of failing.
                Log.Error(ex, $"Unable to load image named: {uri}");
                return null;
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = previousCulture;
            }
        }

        /// <summary>
        /// Each read goes through LoadImage; after the first load the cache returns the same
        /// object.
        /// </summary>
        public BitmapImage ImageStarting => LoadImage(image, ImageState.Starting);

        public BitmapImage ImageActive => LoadImage(image, ImageState.Active);

        public BitmapImage ImageInactive => LoadImage(image, ImageState.Inactive);
        #endregion
        #region Active and visible
        private bool isFadingOut;
        /// <summary>
        /// Has no equality check, so every assignment raises both notifications. The setter keeps
        /// isNotFadingOut as the inverse of isFadingOut.
        /// </summary>
        public bool IsFadingOut
        {
            get { return isFadingOut; }
            set
            {
                isFadingOut = value;
                isNotFadingOut = !value;
                NotifyPropertyChanged(() => IsFadingOut);
                NotifyPropertyChanged(() => IsNotFadingOut);
            }
        }

        private bool isNotFadingOut;
        public bool IsNotFadingOut => isNotFadingOut;

        private bool isExcluded;
        /// <summary>
        /// Also raises IsVisible, so bindings re-read visibility when exclusion changes, even
        /// though IsVisible has its own field.
        /// </summary>
        public bool IsExcluded
        {
            get { return isExcluded; }
            set
            {
                if (isExcluded == value) return;
                isExcluded = value;
                NotifyPropertyChanged(() => IsExcluded);
                NotifyPropertyChanged(() => IsVisible);
            }
        }

        private bool isActive;
        /// <summary>
        /// Any change clears IsFadingOut. Deactivating also stops both timers, so a pending tick
        /// cannot later mark an inactive event as fading or call Parent.Update.
        /// </summary>
        public bool IsActive
        {
            get { return isActive; }
            set
            {
                if (isActive == value) return;
                isActive = value;
                isNotActive = !value;
                IsFadingOut = false;
                if (!isActive) StopFadeout();
                NotifyPropertyChanged(() => IsActive);
                NotifyPropertyChanged(() => IsNotActive);
            }
        }

        private bool isNotActive;
        public bool IsNotActive => isNotActive;

        private bool isVisible;
        public bool IsVisible
        {
            get { return isVisible; }
            set
            {
                if (isVisible == value) return;
                isVisible = value;
                NotifyPropertyChanged(() => IsVisible);
            }
        }

        private DispatcherTimer fadeoutTimer;
        private DispatcherTimer fadeoutMiddleTimer;

        void Trigger()
        {
        }

        public ICommand TriggerCommand => new RelayCommand(o => Trigger());

        public void StopFadeout()
        {
            fadeoutTimer?.Stop();
            fadeoutMiddleTimer?.Stop();
        }

        /// <summary>
        /// The timers are created once and reused. A timer that is already running is not
        /// restarted, so calling this again during a fade-out does not extend it. Started at t=0,
        /// the event shows as fading at t=4 and becomes inactive at t=8.
        /// </summary>
        public void StartFadeout()
        {
            if (fadeoutTimer == null)
            {
                fadeoutTimer = new DispatcherTimer(DispatcherPriority.Render);
                fadeoutTimer.Interval = TimeSpan.FromSeconds(8);
                fadeoutTimer.Tick += TickFadeout;
            }
            if (fadeoutMiddleTimer == null)
            {
                fadeoutMiddleTimer = new DispatcherTimer(DispatcherPriority.Render);
                fadeoutMiddleTimer.Interval = TimeSpan.FromSeconds(FadeOutStartTime);
                fadeoutMiddleTimer.Tick += TickMiddleFadeout;
            }
            if (!fadeoutTimer.IsEnabled)
                fadeoutTimer.Start();
            if (!fadeoutMiddleTimer.IsEnabled)
                fadeoutMiddleTimer.Start();
        }

        /// <summary>
        /// Stops itself so that it fires only once per StartFadeout.
        /// </summary>
        void TickMiddleFadeout(object sender, EventArgs e)
        {
            fadeoutMiddleTimer.Stop();
            IsFadingOut = true;
            Parent.Update(false);
        }

        /// <summary>
        /// Setting IsActive to false also clears IsFadingOut and stops the middle timer if it has
        /// not fired yet.
        /// </summary>
        private void TickFadeout(object sender, EventArgs e)
        {
            Profiler.Report("StateFadeout");
            fadeoutTimer.Stop();
            IsActive = false;
            Parent.Update(false);
        }

        #endregion
    }
}
