using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows;
using Lleap.Ui.Base.Bases;
using NetParamLibCS;

namespace ElteNoWPF
{
    /// <summary>
    /// The simulator parameters a view, view model or manager follows: each is declared with the handler its
    /// changes go to; Setup mirrors them all (on each connection) and hands every value handler the current
    /// value once. Handlers run on the UI thread when there is one.
    /// </summary>
    public class ParameterSet
    {
        private readonly List<KeyValuePair<ServerParameter, Action>> parameters = new List<KeyValuePair<ServerParameter, Action>>();

        /// <summary>A parameter whose value the handler follows (handed the current value on each setup).</summary>
        public ServerParameter Parameter(string name, Action changed = null, ParameterType type = ParameterType.Doc)
        {
            var parameter = EventParameter(name, changed, type);
            parameters[parameters.Count - 1] = new KeyValuePair<ServerParameter, Action>(parameter, changed);
            return parameter;
        }

        /// <summary>A parameter whose changes are events: the handler runs on each change only.</summary>
        public ServerParameter EventParameter(string name, Action triggered = null, ParameterType type = ParameterType.Doc)
        {
            var parameter = new ServerParameter(name, type);
            if (triggered != null)
                parameter.Changed += (s, e) => OnUiThread(triggered);
            parameters.Add(new KeyValuePair<ServerParameter, Action>(parameter, null));
            return parameter;
        }

        /// <summary>True once Setup ran.</summary>
        public bool IsSetUp { get; private set; }

        public void Setup()
        {
            foreach (var entry in parameters)
                entry.Key.Connect();
            IsSetUp = true;
            foreach (var entry in parameters)
                if (entry.Value != null && entry.Key.IsConnected)
                    OnUiThread(entry.Value);
        }

        private static bool wpfMissing;

        /// <summary>Runs the action on the UI thread (directly when there is no application or already on it).</summary>
        public static void OnUiThread(Action action)
        {
            if (!wpfMissing)
            {
                try
                {
                    if (Dispatch(action))
                        return;
                }
                catch (FileNotFoundException)
                {
                    // no WPF here (Mono): there is no UI thread to go to
                    wpfMissing = true;
                }
            }
            action();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool Dispatch(Action action)
        {
            var dispatcher = Application.Current?.Dispatcher;
            if (dispatcher == null || dispatcher.CheckAccess())
                return false;
            dispatcher.BeginInvoke(action);
            return true;
        }
    }

    /// <summary>Base of the view models and managers that follow simulator parameters (see ParameterSet).</summary>
    public abstract class Base_VM : PropertyChangedBase
    {
        private readonly ParameterSet parameters = new ParameterSet();

        protected ServerParameter Parameter(string name, Action changed = null, ParameterType type = ParameterType.Doc)
            => parameters.Parameter(name, changed, type);

        protected ServerParameter EventParameter(string name, Action triggered = null, ParameterType type = ParameterType.Doc)
            => parameters.EventParameter(name, triggered, type);

        public bool IsSetUp => parameters.IsSetUp;

        public virtual void SetupParameters()
        {
            parameters.Setup();
        }

        public static void OnUiThread(Action action) => ParameterSet.OnUiThread(action);
    }

    /// <summary>Whether a group of controls shows (Show and Hide are the names some views use).</summary>
    public enum ControlVisibleState
    {
        Visible,
        Hidden,
        Show = Visible,
        Hide = Hidden,
    }

    /// <summary>A WPF view hosted as a pane, driven by the pane like a parameter container.</summary>
    public interface IGenericWPFUserControl
    {
        void VisibilityChanged(bool isVisible);
        void SetupParameters();
        void SetPaused(bool paused);
        void PrepareToClose();
        void UpdateGUIFromCapabilities();
    }
}
