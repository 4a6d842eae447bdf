/*
 * Builds the three status panes as label-value grids bound to the view models of
 * Manikin_PC_StatusManager.Instance. StatusView sets the data context, lays out two columns and
 * forwards the manager's NeedAttention; each subclass adds its rows in display order.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace ElteNoWPF.Manikin_PC_Status
{
    /// <summary>A status pane: rows of a label and a value bound to the status view model.</summary>
    public abstract class StatusView : UserControl, INeedAttentionInterface
    {
        /// <summary>
        /// Column 0 sizes to the labels; column 1 takes the rest of the width.
        /// </summary>
        private readonly Grid grid = new Grid { Margin = new Thickness(6) };

        public event EventHandler<NeedAttentionArgs> NeedAttention;

        protected StatusView(INotifyPropertyChanged viewModel)
        {
            DataContext = viewModel;
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            grid.ColumnDefinitions.Add(new ColumnDefinition());
            Content = grid;
            // Every pane subscribes to the one manager, so each attention event reaches all three
            // panes, re-raised on the UI thread with the pane as sender.
            Manikin_PC_StatusManager.Instance.NeedAttention += (s, e) => Base_VM.OnUiThread(() => NeedAttention?.Invoke(this, e));
        }

        protected void Row(string label, string path)
        {
            // The new row's index is the count before adding, so rows appear in the order Row is
            // called.
            int row = grid.RowDefinitions.Count;
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            var name = new TextBlock { Text = label, Margin = new Thickness(0, 2, 12, 2) };
            var value = new TextBlock { Margin = new Thickness(0, 2, 0, 2) };
            // The path is resolved against the DataContext, so it must name a property of the
            // pane's view model; bools show as True or False, and a battery level of -1 shows as
            // -1.
            value.SetBinding(TextBlock.TextProperty, new Binding(path));
            Grid.SetRow(name, row);
            Grid.SetRow(value, row);
            Grid.SetColumn(value, 1);
            grid.Children.Add(name);
            grid.Children.Add(value);
        }
    }

    /// <summary>The manikin status pane.</summary>
    public class ManikinStatus : StatusView
    {
        public ManikinStatus() : base(Manikin_PC_StatusManager.Instance.manikinStatus_ViewModel)
        {
            Row("Simulator", nameof(ManikinStatus_ViewModel.SimulatorName));
            Row("Serial number", nameof(ManikinStatus_ViewModel.SimulatorSerial));
            Row("Main board", nameof(ManikinStatus_ViewModel.MainBoardSerial));
            Row("Address", nameof(ManikinStatus_ViewModel.SimulatorIp));
            Row("Connection", nameof(ManikinStatus_ViewModel.ConnectionMode));
            Row("Battery %", nameof(ManikinStatus_ViewModel.BatteryLevel));
        }
    }

    /// <summary>The local PC status pane.</summary>
    public class LocalPCStatus : StatusView
    {
        public LocalPCStatus() : base(Manikin_PC_StatusManager.Instance.localPCStatus_ViewModel)
        {
            Row("Computer", nameof(LocalPCStatus_ViewModel.MachineName));
            Row("Addresses", nameof(LocalPCStatus_ViewModel.Addresses));
            Row("Free disk %", nameof(LocalPCStatus_ViewModel.FreeDiskPercent));
        }
    }

    /// <summary>The connections status pane.</summary>
    public class ConnectionsStatus : StatusView
    {
        public ConnectionsStatus() : base(Manikin_PC_StatusManager.Instance.connectionsStatus_ViewModel)
        {
            Row("Simulator engine", nameof(ConnectionsStatus_ViewModel.SimEngineConnected));
            Row("Link box", nameof(ConnectionsStatus_ViewModel.LinkboxConnected));
            Row("Manikin", nameof(ConnectionsStatus_ViewModel.ManikinConnected));
        }
    }
}
