/*
 * Keeps this window laid over its owner and follows the owner's moves and resizes. It is inset by
 * OFFSET on each side and at the bottom. It detaches from the owner's events when closed.
 */
using System;
using System.Windows;

namespace InstructorApplication.Base
{
    public partial class TransparentOverlay
    {
        private const int OFFSET = 7;

        public TransparentOverlay(Window owner)
        {
            Owner = owner;
            Owner.SizeChanged += Owner_SizeChanged;
            Owner.LocationChanged += Owner_LocationChanged;

            // Position and size are synced once before InitializeComponent; the null arguments are
            // fine because the handlers ignore them.
            Owner_LocationChanged(null, null);
            Owner_SizeChanged(null, null);

            InitializeComponent();
        }

        protected override void OnActivated(EventArgs e)
        {
            // Activating the overlay restores and activates a minimized owner, then re-syncs the
            // geometry.
            if (Owner.WindowState == WindowState.Minimized)
            {
                Owner.WindowState = WindowState.Normal;
                Owner.Activate();
            }
            Owner_LocationChanged(null, null);
            Owner_SizeChanged(null, null);
            base.OnActivated(e);
        }

        protected override void OnClosed(EventArgs e)
        {
		    // Unsubscribing stops a closed overlay from reacting to the owner.
		    Owner.SizeChanged -= Owner_SizeChanged;
            Owner.LocationChanged -= Owner_LocationChanged;
            base.OnClosed(e);
        }

        private void Owner_LocationChanged(object sender, EventArgs e)
        {
            // A maximized owner puts the overlay at 0,0; otherwise it aligns with the owner's top
            // and sits OFFSET to the right.
            if (Owner.WindowState == WindowState.Maximized)
            {
                Top = 0;
                Left = 0;
            }
            else
            {
                Top = Owner.Top;
                Left = Owner.Left + OFFSET;
            }
        }

        private void Owner_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // For example, an owner of 1000 by 800 gives 986 by 793.
            Width = Owner.ActualWidth - (OFFSET * 2);
            Height = Owner.ActualHeight - OFFSET;
        }
    }
}
