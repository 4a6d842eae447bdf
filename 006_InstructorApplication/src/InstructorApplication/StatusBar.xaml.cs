/*
 * A StatusBar user control whose code-behind only loads its XAML, plus an attached property that
 * makes a ListBox scroll to each newly added item. Turning the property on hooks the ListBox's
 * Loaded, Unloaded and ItemsSource changes. Each of these disposes or creates a Capture that
 * subscribes to the collection's change events. Captures are kept per ListBox in a static
 * dictionary, so a ListBox has at most one live subscription at a time.
 */
using ElteNoPublic.Tools;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using Lleap.Ui.Base.Bases.UserControls;
namespace InstructorApplication
{
    /// <summary>
    /// Interaction logic for StatusBar.xaml
    /// </summary>
    public partial class StatusBar : LleapBaseSpecialIotUserControl
    {
        public StatusBar()
        {
            InitializeComponent();
        }
    }

    /// <summary>
    /// Used from XAML as StatusBarListBoxBehavior.ScrollOnNewItem="True" on a ListBox.
    /// </summary>
    public class StatusBarListBoxBehavior
    {
        /// <summary>
        /// Defaults to false. The callback runs whenever the value changes.
        /// </summary>
        public static readonly DependencyProperty ScrollOnNewItemProperty =
        DependencyProperty.RegisterAttached(
            "ScrollOnNewItem",
            typeof(bool),
            typeof(StatusBarListBoxBehavior),
            new UIPropertyMetadata(false, OnScrollOnNewItemChanged));

        public static bool GetScrollOnNewItem(DependencyObject obj)
        {
            return (bool)obj.GetValue(ScrollOnNewItemProperty);
        }

        public static void SetScrollOnNewItem(DependencyObject obj, bool value)
        {
            obj.SetValue(ScrollOnNewItemProperty, value);
        }

        /// <summary>
        /// Elements other than ListBox are ignored, and setting the same value again does nothing.
        /// </summary>
        public static void OnScrollOnNewItemChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ListBox listBox = d as ListBox;
            if (listBox == null)
            {
                return;
            }
            bool oldValue = (bool)e.OldValue, newValue = (bool)e.NewValue;
            if (newValue == oldValue)
            {
                return;
            }
            if (newValue)
            {
                // Loaded creates the capture, Unloaded disposes it, and the ItemsSource notifier
                // replaces it when the bound collection changes.
                listBox.Loaded += new RoutedEventHandler(ListBox_Loaded);
                listBox.Unloaded += new RoutedEventHandler(ListBox_Unloaded);
                // For runtime, more efficient than ItemsSource / CollectionChanged
                TypeDescriptor.GetProperties(listBox)["ItemsSource"].AddValueChanged(listBox, ListBox_ItemsSourceChanged);
            }
            else
            {
                // Removing a new delegate instance works because delegates compare by target and
                // method.
                listBox.Loaded -= new RoutedEventHandler(ListBox_Loaded);
                listBox.Unloaded -= new RoutedEventHandler(ListBox_Unloaded);
                // The capture is disposed but its dictionary entry stays in place.
                if (Associations.ContainsKey(listBox))
                {
                    Associations[listBox].Dispose();
                }

                // For runtime, more efficient than ItemsSource / CollectionChanged
                TypeDescriptor.GetProperties(listBox)["ItemsSource"].RemoveValueChanged(listBox, ListBox_ItemsSourceChanged);
            }

        }

        /// <summary>
        /// Entries are overwritten when the source changes and disposed on unload, but never
        /// removed, so the dictionary keeps every ListBox it has seen.
        /// </summary>
        private static readonly Dictionary<ListBox, Capture> Associations =
       new Dictionary<ListBox, Capture>();

        private static void ListBox_ItemsSourceChanged(object sender, EventArgs e)
        {
            var listBox = (ListBox)sender;
            // Disposing the old capture first prevents the previous collection from still driving
            // scrolling.
            if (Associations.ContainsKey(listBox))
            {
                Associations[listBox].Dispose();
            }
            Associations[listBox] = new Capture(listBox);
        }

        private static void ListBox_Unloaded(object sender, RoutedEventArgs e)
        {
            var listBox = (ListBox)sender;
            if (Associations.ContainsKey(listBox))
            {
                Associations[listBox].Dispose();
            }
        }

        private static void ListBox_Loaded(object sender, RoutedEventArgs e)
        {
            var listBox = (ListBox)sender;
            // Re-capturing on Loaded restores the subscription dropped by a previous Unloaded.
            if (listBox.Items == null) return;
            ListBox_ItemsSourceChanged(listBox, e);
        }

        private class Capture : IDisposable
        {
            private readonly ListBox listBox;
            private readonly INotifyCollectionChanged incc;
            public Capture(ListBox listBox)
            {
                this.listBox = listBox;
                // A source that does not raise collection changes leaves incc null: no scrolling
                // happens and Dispose does nothing.
                this.incc = listBox.ItemsSource as INotifyCollectionChanged;
                if (incc != null)
                {
                    incc.CollectionChanged += incc_CollectionChanged;
                }
            }

            void incc_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
            {
                try
                {
                    // Only Add actions scroll, and only to the first of the added items. Any error
                    // is logged and not thrown.
                    if (e.Action == NotifyCollectionChangedAction.Add && e.NewItems.Count > 0)
                    {
                        listBox.ScrollIntoView(e.NewItems[0]);
                    }
                }
                catch (Exception t)
                {
                    Log.Info("Error in StatusBar: " + t);
                }
            }

            public void Dispose()
            {
                // Removing the handler a second time does nothing, so disposing on both Unloaded
                // and a source change is harmless.
                if (incc != null)
                {
                    incc.CollectionChanged -= incc_CollectionChanged;
                }
            }
        }

    }
}
