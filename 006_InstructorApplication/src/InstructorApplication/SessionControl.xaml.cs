/*
 * Fits a stack panel and pause view to the shape of their grid, and turns a button click into a
 * published request to open the installation dialog. Each grid resize picks a height cap for
 * _StackPanel from the width-to-height ratio, then sizes _PauseView from either the leftover grid
 * height or the panel's current height.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Lleap.Ui.Base.Bases.UserControls;
using ObsaVex;

namespace InstructorApplication
{
    /// <summary>
    /// Interaction logic for SessionControl.xaml
    /// </summary>
    public partial class SessionControl : LleapBaseSpecialIotUserControl
    {
        public SessionControl()
        {
            InitializeComponent();
        }

        private void Grid_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            Grid grid = sender as Grid;
            double ratio = grid.ActualWidth/grid.ActualHeight;
            bool noSpaceLeft = false;
            double shrinkTo = 15;
            // Example: a 300x100 grid has ratio 3, so the cap is 40 and the pause height is 60; a
            // 1200x100 grid has ratio 12, so the cap is 100.
            if (ratio < 10)
            {
                if (ratio < 4)
                {
                    shrinkTo = grid.ActualWidth/7.5;
                    noSpaceLeft = true;
                }
                else
                {
                    shrinkTo = grid.ActualWidth/11;
                }
            }
            else
            {
                shrinkTo = grid.ActualHeight;
            }

            // The 15 floor also covers a zero height, where the ratio tests fail and the cap
            // becomes 0.
            if (shrinkTo < 15)
            {
                shrinkTo = 15;
            }
            _StackPanel.MaxHeight = shrinkTo;

            if (noSpaceLeft)
            {
                _PauseView.Height = Math.Max(15, grid.ActualHeight - shrinkTo);
            }
            else
            {
                _PauseView.Height = _StackPanel.ActualHeight;
            }
            _PauseView.MinHeight = _StackPanel.ActualHeight;
        }

        private void OpenInstallationButton_Click(object sender, RoutedEventArgs e)
        {
            LocalClickEventHandler(sender, e);
            Messenger.Publish(EventEnum.OpenInstallationDialog);
        }
    }
}
