/*
 * Base class for dockable panes. It holds the bindable pane state (title, content id, selection,
 * active, visible, attention, GUI lock) and raises a change notification for each. A per-pane
 * table of manikin and feature restrictions decides in IsManikinSupported whether the pane applies
 * to a given manikin. Setting ContentId loads the localized title, so each pane needs a matching
 * "PaneName_" resource. Derived panes override VisibilityChanged and UpdateGUILock, wire
 * NeedAttentionEventHandler to their view models, and use SetAutoResize so the main view model can
 * grow them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Media;
using System.Windows;
using System.Windows.Controls;
using ElteNoWPF.Controls;
using ElteNoWPF;
using ElteNoWPF.Manikin_PC_Status;
using ObsaVex;
using System.Windows.Threading;
using ElteNoWPF.EventViews;
using Zalrevel.ScenarioFileLib;
using System.Linq.Expressions;
using NetClientLib;
using Lleap.Ui.Base.Bases;
using static Zalrevel.ManikinCapabilitiesLib.Enumerations;
using Zalrevel.ManikinCapabilitiesHelper;

namespace InstructorApplication
{
    class PaneBase : PropertyChangedBase
    {
        public enum ManikinRestrictionType
        {
            Allow = 0,
            AllowIfFeature,
            Deny,
        }

        public PaneBase()
        {
        }

        /// <summary>
        /// Dictionary.Add throws on a repeated key, so each manikin type can be restricted only
        /// once per pane.
        /// </summary>
        Dictionary<ManikinNameEnum, ManikinRestrictionType> restrictions = new Dictionary<ManikinNameEnum, ManikinRestrictionType>();

        /// <summary>
        ///  Restrict a manikin type
        /// </summary>
        /// <param name="manikinType">Type of manikin</param>
        /// <param name="allow">Restriction type</param>
        public void RestrictManikin(ManikinNameEnum manikinType, ManikinRestrictionType allow)
        {
            restrictions.Add(manikinType, allow);
        }

        /// <summary>
        /// Checked only for manikins marked AllowIfFeature. The value says whether the feature must
        /// be present (true) or absent (false).
        /// </summary>
        Dictionary<SimulatorFeaturesEnum, bool> featureRestrictions = new Dictionary<SimulatorFeaturesEnum, bool>();

        // Restrict a manikin feature
        public void RestrictFeature(SimulatorFeaturesEnum feature, bool allow)
        {
            featureRestrictions.Add(feature, allow);
        }

        bool allowNotRestrictedManikins = true;

        // If interested in any not restricted manikins then call (globaly)
        public void AllowNotRestrictedManikins(bool allow)
        {
            allowNotRestrictedManikins = allow;
        }

        // Own manikin restriction.
        public virtual bool IsManikinSupported(ManikinNameEnum manikinType, List<SimulatorFeaturesEnum> features)
        {
            ManikinRestrictionType res;
            if (restrictions.TryGetValue(manikinType, out res))
            {
                switch (res)
                {
                    // Passes as soon as any one feature entry is met. For example, entries
                    // {A:true, B:false} with features [A] pass on A. With no entries at all the
                    // result is false.
                    case ManikinRestrictionType.AllowIfFeature:
                        foreach (var feature in featureRestrictions)
                        {
                            if (features.Contains(feature.Key) == feature.Value)
                                return true;
                        }
                        return false;
                    case ManikinRestrictionType.Allow:
                        return true;
                    case ManikinRestrictionType.Deny:
                    default:
                        return false;
                }
            }

            // Manikins missing from the table fall back to this flag, which is true by default.
            return allowNotRestrictedManikins;
        }

        public SessionModeEnum Supported { get; set; }

        private string title;
        public string Title
        {
            get { return title; }
            set
            {
                title = value;
                NotifyPropertyChanged(() => Title);
            }
        }

        public System.Windows.Media.ImageSource IconSource { get; protected set; }

        protected string contentId;
        public string ContentId
        {
            get { return contentId; }
            set
            {
                // The title field is set directly, which raises no Title notification, so both
                // notifications are raised explicitly below. If the resource is missing, the
                // exception is thrown after contentId has already changed.
                if (contentId != value)
                {
                    contentId = value;

                    // setting title
                    string title_str = "PaneName_" + contentId;
                    title = InstructorApplication.Properties.Resources.ResourceManager.GetString(title_str);
                    if (title == null)
                        throw new ApplicationException("Unable to find translation for " + title_str);

                    NotifyPropertyChanged(() => ContentId);
                    NotifyPropertyChanged(() => Title);
                }
            }
        }

        private bool isSelected = false;
        public bool IsSelected
        {
            get
            {
                return isSelected;
            }
            set
            {
                if (isSelected != value)
                {
                    // Selecting a pane clears its attention flag, unless the last attention signal
                    // asked for it to stay while selected.
                    if (value == true && NeedAttention && !needAttentionDontClear) NeedAttention = false;
                    isSelected = value;
                    NotifyPropertyChanged(() => IsSelected);
                }
            }
        }

        private bool isActive = false;
        public bool IsActive
        {
            get
            {
                return isActive;
            }
            set
            {
                if (isActive != value)
                {
                    if (value == true && NeedAttention && !needAttentionDontClear) NeedAttention = false;
                    isActive = value;
                    NotifyPropertyChanged(() => IsActive);
                }
            }
        }

        public virtual void UpdateGUILock()
        {
            // By default the pane follows the main window's GUI lock. Panes that override this can
            // stay usable while the window is locked.
            IsGUILocked = Global.MainWindowLib.IsGUILocked;
        }

        private bool _isGUILocked = false;
        public bool IsGUILocked
        {
            get { return _isGUILocked; }

            set
            {
                // There is no equality check here, so every assignment raises a notification.
                _isGUILocked = value;
                NotifyPropertyChanged(() => IsGUILocked);
            }
        }

        private bool isVisible = false;
        public bool IsVisible
        {
            get
            {
                return isVisible;
            }
            set
            {
                if (isVisible != value)
                {
                    isVisible = value;
                    NotifyPropertyChanged(() => IsVisible);
                    // The hook runs only on a real change, and after the notification.
                    VisibilityChanged(IsVisible);
                }
            }
        }

        protected virtual void VisibilityChanged(bool isVisible)
        {
        }

        private bool needAttention = false;
        public bool NeedAttention
        {
            get
            {
                return needAttention;
            }
            set
            {
                if (needAttention != value)
                {
                    needAttention = value;
                    NotifyPropertyChanged(() => NeedAttention);
                }
            }
        }

        bool needAttentionDontClear = false;
        /// <summary>
        /// A clear request always wins. Otherwise the flag is set only when the pane is unselected
        /// or the signal forces it. The sticky flag is overwritten on every call, so one forced
        /// signal stops selection from clearing the flag until a non-forced signal arrives.
        /// </summary>
        public void NeedAttentionEventHandler(object sender, NeedAttentionArgs e)
        {
            if (e.ClearAttention)
                NeedAttention = false;
            else if (!IsSelected || e.SetPropertyEvenIfSelected)
                NeedAttention = true;

            needAttentionDontClear = e.SetPropertyEvenIfSelected;
        }

        protected SizeConstraintsAlerter SetAutoResize(object content)
        {
            // The container size is ignored. Only the content size and this pane are passed to
            // MainViewModel.GrowComponent.
            return new SizeConstraintsAlerter(content, new Action<Size, Size>(
                (containerSize, contentSize) => { MainViewModel.GrowComponent(this, contentSize); }));
        }
    }
}
