/*
 * Custom painting for Windows Forms menus: hides redundant separators, draws heading items as a
 * rounded panel with a pointed notch on top, fills the left image margin in bands between
 * separators, and draws one category picture per separator-delimited group of items. The framework
 * calls the OnRender overrides during painting. The background pass calls updateSeparators, so the
 * separator visibility that the margin, picture and text passes read is whatever that call last
 * set. The heading outline is cached in lastSize, boundsPath and itemPath between paints. Text
 * rendering also resizes items between 22 and 32 pixels high, depending on how many visible items
 * share their group.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using System.Xml.Serialization;
using SAPSMenuItemsLib;

namespace ElteNo
{
    public class SAPSMenuRenderer : ToolStripProfessionalRenderer
    {
        #region Margins

        /// <summary>
        /// X offset from the left edge at which the heading's pointer notch begins, in both the
        /// painted heading shape and the clip region.
        /// </summary>
        public const int checkMargin = 20;
        /// <summary>
        /// Pulls the check area 4 pixels left of the end of the image rectangle in
        /// OnRenderItemCheck.
        /// </summary>
        public const int checkMarkOffset = 4;
        public const int checkMarkWidth = 20;
        public const int imageMarginError = 9;

        /// <summary>
        /// imageMargin plus imageMarginError is 48, the left edge used for separator lines and item
        /// highlights. It matches the 48-pixel picture column in RenderImageMarginImages.
        /// </summary>
        public const int imageMargin = 39;
        /// <summary>
        /// Serves as the width of the check area and as the left x of heading text, not as an image
        /// height.
        /// </summary>
        public const int imageScalingHeight = 16;
        /// <summary>
        /// Gap kept between a submenu arrow's right edge and the item's right edge.
        /// </summary>
        public const int arrowOffset = 20;
        /// <summary>
        /// Base width of the heading notch; the notch apex sits at checkMargin + 9, halfway across.
        /// </summary>
        public const int arrowWidth = 18;
        /// <summary>
        /// Height of the heading notch and the distance the heading body is pushed down to make
        /// room for it. Unlike the other sizes it can be changed at run time through ArrowHeight.
        /// </summary>
        public int arrowHeight = 22;
        /// <summary>
        /// headingHeight + arrowHeight + headingToMenuMargin sets the minimum heading item height:
        /// 30 + 22 + 5 = 57 with the default arrow height.
        /// </summary>
        public const int headingHeight = 30;
        public const int headingToMenuMargin = 5;

        #endregion

        #region Tools

        /// <summary>
        /// Fill, outline and text colours for heading items, and the colour of the image margin
        /// bands.
        /// </summary>
        private Color headingColor = Color.LightGray;
        private Color headingBorderColor = Color.FromArgb(88, 88, 88);
        private Color headingTextColor = Color.FromArgb(35, 31, 32);
        private Color marginColor = Color.LightGray;
        
        /// <summary>
        /// Cache for the heading outline. The paths are rebuilt only when the painted area's size
        /// differs from lastSize or the strip has no Region yet.
        /// </summary>
        private Size lastSize;
        private GraphicsPath boundsPath;
        private GraphicsPath itemPath;

        #endregion

        /// <summary>
        /// Changing this after a paint does not rebuild the cached heading paths unless the strip
        /// size changes or its Region is cleared.
        /// </summary>
        public int ArrowHeight
        {
            get { return this.arrowHeight; }
            set { this.arrowHeight = value; }
        }
        
        /// <summary>
        /// Hides separators that would show at the start, end, or directly after another shown
        /// separator, and shows the rest. The first pass hides leading and repeated separators at
        /// once and pushes every kept separator on a stack. It also tracks the last visible item or
        /// kept separator. The second pass pops the kept ones and hides only the one that ended the
        /// list. Example: [Sep, A, Sep, Sep, B, Sep] leaves A, one separator, B. The first and
        /// third separators are hidden in the first pass, and the trailing one in the second.
        /// </summary>
        public void updateSeparators(ToolStrip menu)
        {
            if (menu == null)
            {
                return;
            }

            ToolStripItemCollection collection = menu.Items;

            if (collection == null)
            {
                return;
            }

            Boolean foundSeparator = false;
            // True until the first visible non-separator item is met, so any separator before it
            // counts as leading.
            Boolean firstItemReached = true;

            ToolStripItem lastItemWithinLimits = null;
            // 100 is only the starting capacity; the stack grows if there are more kept
            // separators.
            Stack<ToolStripItem> interItems = new Stack<ToolStripItem>(100);
            foreach (ToolStripItem item in collection)
            {
                if (item is ToolStripSeparator)
                {
                    // foundSeparator stays true across hidden ordinary items, because only visible
                    // ones reset it. Two separators with only hidden items between them therefore
                    // collapse to one.
                    if (foundSeparator | firstItemReached)
                    {
                        item.Visible = false;
                    }
                    else
                    {
                        lastItemWithinLimits = item;
                        interItems.Push(item);
                    }

                    foundSeparator = true;
                }
                else if (item.Visible)
                {
                    foundSeparator = false;
                    firstItemReached = false;
                    lastItemWithinLimits = item;
                }
            }

            // A separator kept in the first pass is hidden here only if it was the last visible
            // entry; every other kept separator is set visible again. This undoes hiding from
            // earlier paints when items become visible.
            while (interItems.Count > 0)
            {
                ToolStripItem item = interItems.Pop();
                if ((lastItemWithinLimits is ToolStripSeparator) && item == lastItemWithinLimits)
                {
                    item.Visible = false;
                }
                else
                {
                    item.Visible = true;
                }
            }
        }

        /// <summary>
        /// Left empty so no border is drawn; the heading outline and clip region form the visible
        /// edge.
        /// </summary>
        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
        }

        /// <summary>
        /// Settles separator visibility, stretches menu items to the strip's minimum width, and for
        /// a visible heading paints its notched panel. It then clips the whole strip to a matching
        /// notched outline.
        /// </summary>
        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            updateSeparators(e.ToolStrip);

            int w = 0;
            foreach (ToolStripItem item in e.ToolStrip.Items)
            {
                // Ordinary menu items are resized whether visible or not; headings only when
                // visible.
                if ((item is SAPSToolStripMenuItemBase) ||
                    ((item is SAPSHeadingMenuItem) && item.Visible))
                {
                    w = item.Bounds.Width;
                    // AutoSize is switched off, or automatic layout would size the item back below
                    // the minimum width.
                    if (w < e.ToolStrip.MinimumSize.Width)
                    {
                        w = e.ToolStrip.MinimumSize.Width;
                        item.AutoSize = false;
                        item.Width = w;
                    }
                    if (item is SAPSHeadingMenuItem)
                    {
                        // Grows the heading so it has room for the notch, its 30-pixel body and
                        // the 5-pixel gap to the first menu item.
                        if (item.Size.Height < headingHeight + arrowHeight + headingToMenuMargin)
                        {
                            item.Height = headingHeight + arrowHeight + headingToMenuMargin;
                        }
                    }

                    if (item is SAPSHeadingMenuItem)
                    {
                        Rectangle affectedBounds = e.AffectedBounds;

                        Region reg;
                        // Rebuilds the paths only when the painted size changed or no Region was
                        // set yet. Otherwise the cached paths are reused, including for any later
                        // heading in the same loop.
                        if (!affectedBounds.Size.Equals(this.lastSize) || e.ToolStrip.Region == null)
                        {
                            lastSize = affectedBounds.Size;
                            Rectangle itemBounds = e.AffectedBounds;
                            // Heading body rectangle: the item's height minus the bottom gap, one
                            // pixel narrower so the right outline stays inside, then moved below
                            // the notch. Example with arrowHeight 22, a 57-high heading and bounds
                            // at y 0: top 22, height 30.
                            itemBounds.Height = item.Bounds.Height - headingToMenuMargin;
                            itemBounds.Width -= 1;
                            itemBounds.Y += arrowHeight;
                            itemBounds.Height -= arrowHeight;

                            // The strip outline gets the same downward shift, so the area above
                            // the body, apart from the notch, falls outside the clip region.
                            affectedBounds.Y += arrowHeight;
                            affectedBounds.Height -= arrowHeight;

                            boundsPath = new GraphicsPath();
                            itemPath = new GraphicsPath();

                            // Corner radius for the two rounded top corners; the bottom corners
                            // stay square.
                            int rad = 5;
                            Size size = new Size(rad * 2, rad * 2);

                            // Outline order, clockwise: top-left arc, top edge to checkMargin, up
                            // to the apex 9 pixels right at the unshifted top, down at checkMargin
                            // + arrowWidth, on to the top-right arc, then the right, bottom and
                            // left edges.
                            this.itemPath.AddArc(new Rectangle(itemBounds.Location, size), 180, 90);
                            this.itemPath.AddLine(itemBounds.Left + rad, itemBounds.Y, itemBounds.X + checkMargin, itemBounds.Y);
                            this.itemPath.AddLine(itemBounds.Left + checkMargin, itemBounds.Y, itemBounds.Left + checkMargin + 9, itemBounds.Y - arrowHeight);
                            this.itemPath.AddLine(itemBounds.Left + checkMargin + 9, itemBounds.Y - arrowHeight, itemBounds.X + checkMargin + arrowWidth, itemBounds.Y);
                            this.itemPath.AddLine(itemBounds.Left + checkMargin + arrowWidth, itemBounds.Y, itemBounds.Size.Width - rad, itemBounds.Y);
                            this.itemPath.AddArc(new Rectangle(new Point(itemBounds.Right - size.Width, itemBounds.Y), size), 270, 90);
                            this.itemPath.AddLine(itemBounds.Right, itemBounds.Y + rad, itemBounds.Right, itemBounds.Bottom);
                            this.itemPath.AddLine(itemBounds.Right, itemBounds.Bottom, itemBounds.Left, itemBounds.Bottom);
                            this.itemPath.AddLine(itemBounds.Left, itemBounds.Bottom, itemBounds.Left, itemBounds.Y + rad);

                            // Same outline traced over the whole strip; it becomes the strip's
                            // Region, so the menu window takes the notched shape.
                            this.boundsPath.AddArc(new Rectangle(affectedBounds.Location, size), 180, 90);
                            this.boundsPath.AddLine(affectedBounds.Left + rad, affectedBounds.Y, affectedBounds.X + checkMargin, affectedBounds.Y);
                            this.boundsPath.AddLine(affectedBounds.Left + checkMargin, affectedBounds.Y, affectedBounds.Left + checkMargin + 9, affectedBounds.Y - arrowHeight);
                            this.boundsPath.AddLine(affectedBounds.Left + checkMargin + 9, affectedBounds.Y - arrowHeight, affectedBounds.X + checkMargin + arrowWidth, affectedBounds.Y);
                            this.boundsPath.AddLine(affectedBounds.Left + checkMargin + arrowWidth, affectedBounds.Y, affectedBounds.Size.Width - rad, affectedBounds.Y);
                            this.boundsPath.AddArc(new Rectangle(new Point(affectedBounds.Right - size.Width, affectedBounds.Y), size), 270, 90);
                            this.boundsPath.AddLine(affectedBounds.Right, affectedBounds.Y + rad, affectedBounds.Right, affectedBounds.Bottom);
                            this.boundsPath.AddLine(affectedBounds.Right, affectedBounds.Bottom, affectedBounds.Left, affectedBounds.Bottom);
                            this.boundsPath.AddLine(affectedBounds.Left, affectedBounds.Bottom, affectedBounds.Left, affectedBounds.Y + rad);
                        }
                        // Antialiasing smooths the rounded corners and sloped notch edges of the
                        // heading fill and outline.
                        e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

                        using (Brush br = new SolidBrush(this.headingColor))
                        {
                            e.Graphics.FillPath(br, this.itemPath);
                        }
                        using (Pen p = new Pen(this.headingBorderColor))
                        {
                            e.Graphics.DrawPath(p, this.itemPath);
                        }

                        // A new Region is assigned on every pass through a visible heading, even
                        // when the cached path is reused.
                        reg = new Region(this.boundsPath);
                        e.ToolStrip.Region = reg;
                    }
                }
            }
        }

        /// <summary>
        /// Fills the image margin with marginColor in bands split at each visible separator, then
        /// draws the bevel and the category pictures over it. The bands stop one pixel short of
        /// each separator's midline on both sides.
        /// </summary>
        protected override void OnRenderImageMargin(ToolStripRenderEventArgs e)
        {
            int n = 0;

            Rectangle r = e.AffectedBounds;
            // The margin rectangle is narrowed by 20 pixels before any bands are drawn.
            r.Width -= 20;

            ToolStripSeparator prevSep = null;

            foreach (ToolStripItem item in e.ToolStrip.Items)
            {
                if (item.Visible)
                {
                    if (item is SAPSHeadingMenuItem)
                    {
                        int yDiff = 0;

                        // A heading moves the top of the margin to 5 pixels above the heading's
                        // bottom, so no band is painted behind the heading panel.
                        yDiff = item.Bounds.Bottom - headingToMenuMargin - r.Y;

                        r.Y = item.Bounds.Bottom - headingToMenuMargin;
                        r.Height -= yDiff;
                        continue;
                    }
                    else
                    {
                        if (item is ToolStripSeparator)
                        {
                            if (prevSep == null)
                            {
                                int y = r.Y;
                                y += 1;
                                // First band runs from just below the margin top to one pixel
                                // above this separator's midline. Example: margin top 60,
                                // separator spanning 100 to 107: midline 103, band from 61 with
                                // height 41.
                                int height = (item.Bounds.Bottom - item.Bounds.Top) / 2 + item.Bounds.Top - 1 - y;

                                Rectangle partRect = new Rectangle(r.X, y, r.Width, height);

                                SolidBrush sb = new SolidBrush(this.marginColor);
                                e.Graphics.FillRectangle(sb, partRect);
                                sb.Dispose();
                            }
                            else
                            {
                                // Later bands run from one pixel below the previous separator's
                                // midline to one pixel above this one's.
                                int startY = (prevSep.Bounds.Bottom - prevSep.Bounds.Top) / 2 + prevSep.Bounds.Top + 1;
                                int endY = (item.Bounds.Bottom - item.Bounds.Top) / 2 + item.Bounds.Top - 1;
                                int height = endY - startY;

                                // When two separators are too close for a band, continue also
                                // skips updating prevSep. The next band is then measured from the
                                // older separator.
                                if (height < 0)
                                {
                                    continue;
                                }

                                Rectangle partRect = new Rectangle(r.X, startY, r.Width, height);
                                SolidBrush sb = new SolidBrush(this.marginColor);
                                e.Graphics.FillRectangle(sb, partRect);
                                sb.Dispose();
                            }

                            n++;
                            prevSep = (ToolStripSeparator)item;
                        }
                    }
                }
            }

            {
                // Final band from below the last separator's midline down to one pixel above the
                // margin bottom; with no separator it starts at y 1.
                int y = 0;
                if (prevSep != null)
                {
                    y = (prevSep.Bounds.Bottom - prevSep.Bounds.Top) / 2 + prevSep.Bounds.Top;
                }
                else
                {
                    y = 0;
                }
                y += 1;
                int height = r.Bottom - 1 - y;
                Rectangle rect = new Rectangle(r.X, y, r.Width, height);
                SolidBrush m = new SolidBrush(this.marginColor);
                e.Graphics.FillRectangle(m, rect);

                // Bevel and pictures are drawn after all bands, so they sit on top of the fill.
                this.applyBevel(e.Graphics, r);

                this.RenderImageMarginImages(e);
            }
        }

        /// <summary>
        /// Draws a 4-pixel soft edge inside the margin: dark grey fading out along the bottom and
        /// right, white fading out along the top and left. Positions are taken from rect's width
        /// and height with x starting at 0.
        /// </summary>
        private void applyBevel(Graphics g, Rectangle rect)
        {
            int x = rect.Width;
            int y = rect.Height;
            int margin = 4;

            int alpha1 = 0;
            int alpha2 = 180;
            int r = 255;

            // Alpha 0 gives the transparent end of each gradient and alpha 180 the strong end;
            // channel 255 is white for the inner edges and 80 is dark grey for the outer ones.
            Color inDarkColor = Color.FromArgb(alpha1, r, r, r);
            Color inLightColor = Color.FromArgb(alpha2, r, r, r);
            r = 80;
            Color outDarkColor = Color.FromArgb(alpha1, r, r, r);
            Color outLightColor = Color.FromArgb(alpha2, r, r, r);

            Graphics gfx = g;
            LinearGradientBrush gBrush;

            Rectangle localRect;

            // The bottom and right gradient brushes span 6 pixels, but Inflate trims the filled
            // strip to the middle 4. The fill therefore shows only the inner part of the gradient.
            Size hor = new Size(x, margin);
            Size ver = new Size(margin, y);
            hor += new Size(0, 2);
            ver += new Size(2, 0);

            //SouthSide
            localRect = new Rectangle(new Point(0, rect.Y + y - margin), hor);
            gBrush = new LinearGradientBrush(localRect, outDarkColor, outLightColor, LinearGradientMode.Vertical);
            localRect.Inflate(0, -1);  // to make it look related to top
            gfx.FillRectangle(gBrush, localRect);

            //EastSide
            localRect = new Rectangle(new Point(x - margin, rect.Y), ver);
            gBrush = new LinearGradientBrush(localRect, outDarkColor, outLightColor, LinearGradientMode.Horizontal);
            localRect.Inflate(-1, 0);
            gfx.FillRectangle(gBrush, localRect);

            //NorthSide
            hor -= new Size(0, 2);
            ver -= new Size(2, 0);

            localRect = new Rectangle(new Point(0, rect.Y), hor);
            gBrush = new LinearGradientBrush(localRect, inLightColor, inDarkColor, LinearGradientMode.Vertical);
            gfx.FillRectangle(gBrush, localRect);

            //WestSide
            localRect = new Rectangle(new Point(0, rect.Y), ver);
            gBrush = new LinearGradientBrush(localRect, inLightColor, inDarkColor, LinearGradientMode.Horizontal);
            gfx.FillRectangle(gBrush, localRect);

            gBrush.Dispose();
        }

        /// <summary>
        /// Draws one category picture for each run of items ending at a visible separator, plus one
        /// for the run after the last separator. The picture variant is chosen by how many menu
        /// items the run holds. Pictures are centred in a 48-pixel column from the run's start down
        /// to its end.
        /// </summary>
        protected void RenderImageMarginImages(ToolStripRenderEventArgs e)
        {
            ItemCategory categoryToPaint = ItemCategory.Default;

            Point drawPoint = new Point(0, 0);

            // Column width of the picture area; it matches imageMargin + imageMarginError.
            int width = 48;

            ToolStripItem lastItem = null;

            ToolStripSeparator lastTSSeparator = null;

            int nbrItemsInCategory = 0;
            foreach (ToolStripItem item in e.ToolStrip.Items)
            {
                if (item.Visible)
                {
                    lastItem = item;

                    if (item is SAPSToolStripMenuItemBase)
                    {
                        nbrItemsInCategory++;
                        ItemCategory category = ((SAPSToolStripMenuItemBase)item).Category;
                        // drawPoint moves only when the category changes. A run whose category
                        // equals the previous one keeps the earlier start point, and a leading
                        // Default run starts at (0, 0).
                        if (category != categoryToPaint)
                        {
                            categoryToPaint = category;
                            drawPoint = item.Bounds.Location;
                        }
                    }
                    else if (item is ToolStripSeparator)
                    {
                        lastTSSeparator = (ToolStripSeparator)item;
                        // The box for a run reaches down to the separator's bottom edge.
                        Size boundingBox = new Size(width, item.Bounds.Bottom - drawPoint.Y);
                        Rectangle boundsRect = new Rectangle(drawPoint, boundingBox);

                        this.drawImageForCategory(e.Graphics, boundsRect, categoryToPaint, nbrItemsInCategory);

                        // Only the count is reset here; categoryToPaint carries over to the next
                        // run.
                        nbrItemsInCategory = 0;
                    }
                }
            }

            // The closing run starts below the last visible separator if there was one, and ends
            // at the last visible item.
            if (lastItem != null)
            {
                if (lastTSSeparator != null)
                {
                    drawPoint = new Point(lastTSSeparator.Bounds.X, lastTSSeparator.Bounds.Bottom);
                }
                Size boundingBox = new Size(width, lastItem.Bounds.Bottom - drawPoint.Y);
                Rectangle boundsRect = new Rectangle(drawPoint, boundingBox);

                this.drawImageForCategory(e.Graphics, boundsRect, categoryToPaint, nbrItemsInCategory);
            }
        }

        /// <summary>
        /// Loads the picture for a category and count, then draws it centred in rect. Height is
        /// clipped to rect, and x and y are never allowed below 0. Example: rect (0, 100, 48, 60)
        /// and a 40 by 50 image gives x = 24 - 20 = 4 and y = 100 + 30 - 25 - 2 = 103.
        /// </summary>
        private void drawImageForCategory(Graphics g, Rectangle rect, ItemCategory category, int nbrItemsInCategory)
        {
            string imageName = this.ItemCategoryToImageName(category);
            // An empty name, used for the Empty category, means no picture. This check also keeps
            // getImageByName from reading the last character of an empty string.
            if (imageName == "")
            {
                return;
            }
            Image img = this.getImageByName(imageName, nbrItemsInCategory);

            if (img == null)
            {
                return;
            }

            // PhysicalDimension gives the image size used both for centring and as the drawn size,
            // so the image is not scaled.
            int paintWidth = (int)img.PhysicalDimension.Width;
            int paintHeight = (int)img.PhysicalDimension.Height;


            // A box of exactly 32 pixels is treated as 36 high, which lowers the centred picture
            // by 2 pixels.
            if (rect.Height == 32)
            {
                rect.Height += 4;
            }

            if (paintHeight > rect.Height)
            {
                paintHeight = rect.Height;
            }

            int paintX = rect.Width / 2 + rect.Left - paintWidth / 2;
            if (paintX < 0)
            {
                paintX = 0;
            }

            // The extra 2 pixels up are there to centre the picture between headings and menu
            // items.
            int paintY = rect.Top + rect.Height / 2 - paintHeight / 2 - 2; // -2 to center allign between headins/menuitems

            if (paintY < 0)
            {
                paintY = 0;
            }
            // Drawn unscaled, so a picture taller than the box is cut off at paintHeight rather
            // than shrunk.
            g.DrawImageUnscaledAndClipped(img, new Rectangle(paintX, paintY, paintWidth, paintHeight));
        }

        /// <summary>
        /// Maps a category to a resource base name; the final digit of each name is read by
        /// getImageByName as the number of size variants available.
        /// </summary>
        private string ItemCategoryToImageName(ItemCategory category)
        {
            // Any category without a case falls to default and gets "initial_assessment". That
            // name ends in a letter, so only variant 1 is requested.
            string imageName = "initial_assessment";

            switch (category)
            {
                case ItemCategory.Check:
                    imageName = "check_symbol_1";
                    break;
                case ItemCategory.Drug:
                    imageName = "drug_symbol_2";
                    break;
                case ItemCategory.Intubate:
                    imageName = "intubation_symbol_1";
                    break;
                case ItemCategory.Blood:
                    imageName = "blood_symbol_2";
                    break;
                case ItemCategory.Treatment:
                    imageName = "treatment_symbol_1";
                    break;
                case ItemCategory.Transfer:
                    imageName = "transfer_symbol_1";
                    break;
                case ItemCategory.Automatic:
                    imageName = "Automatic-events_symbol_1";
                    break;
                case ItemCategory.Initial_Assessment:
                    imageName = "initial_assessment_3";
                    break;
                case ItemCategory.Airway:
                    imageName = "airway_3";
                    break;
                case ItemCategory.Breathing:
                    imageName = "airway_3";
                    break;
                case ItemCategory.Circulation:
                    imageName = "ecg_4";
                    break;
                case ItemCategory.Disability:
                    imageName = "spineboard_3";
                    break;
                case ItemCategory.Environment:
                    imageName = "examine_6";
                    break;
                case ItemCategory.Medication:
                    imageName = "drugs_4";
                    break;
                case ItemCategory.Other:
                    imageName = "laying_man_3";
                    break;
                case ItemCategory.Intubation:
                    imageName = "intubation_4";
                    break;
                case ItemCategory.Oxygen_Therapy:
                    imageName = "oxygen_therapy_4";
                    break;
                case ItemCategory.Ecg:
                    imageName = "ecg_4";
                    break;
                case ItemCategory.Capnometer:
                    imageName = "capnometer_2";
                    break;
                case ItemCategory.Blood_pressure:
                    imageName = "blood_pressure_4";
                    break;
                case ItemCategory.Blood_sample:
                    imageName = "blood_sample_4";
                    break;
                case ItemCategory.Spineboard:
                    imageName = "spineboard_3";
                    break;
                case ItemCategory.Cricoid:
                    imageName = "cricoid_6";
                    break;
                case ItemCategory.Suction:
                    imageName = "suction_3";
                    break;
                case ItemCategory.Urinary_catheter:
                    imageName = "urinary_catheter_3";
                    break;
                case ItemCategory.Bed:
                    imageName = "bed_3";
                    break;
                case ItemCategory.Marking:
                    imageName = "Automatic-events_symbol_1_1";
                    break;
                // Empty yields "", which drawImageForCategory treats as no picture.
                case ItemCategory.Empty:
                    imageName = "";
                    break;
                case ItemCategory.Default:
                    imageName = "initial_assessment_3";
                    break;
                default:
                    imageName = "initial_assessment";
                    break;
            }
            return imageName;
        }

        /// <summary>
        /// Builds an embedded resource name from the base name and a variant number and loads it,
        /// returning null when no such resource exists. Requires a non-empty imageName.
        /// </summary>
        private Image getImageByName(string imageName, int itemsInCategory)
        {
            // The trailing character gives the highest variant number; a non-digit means 1.
            string lastChar = imageName.Substring(imageName.Length - 1);
            int imageNbrRes = 1;
            if (!Int32.TryParse(lastChar, out imageNbrRes))
            {
                imageNbrRes = 1;
            }

            // Counts above the highest variant use the largest one. Example: "ecg_4" with 6 items
            // loads "SAPSMenuItemsLib.Resources.ecg_4_4.png", with 2 items "...ecg_4_2.png". A
            // count of 0 produces a "_0" name.
            if (itemsInCategory > imageNbrRes)
            {
                itemsInCategory = imageNbrRes;
            }

            imageName = "SAPSMenuItemsLib.Resources." + imageName + "_" + itemsInCategory.ToString() + ".png";

            // The lookup uses the assembly of the runtime type's module, so a subclass in another
            // assembly searches that assembly instead.
            Stream myStream = this.GetType().Module.Assembly.GetManifestResourceStream(imageName);
            Image img = null;

            if (myStream != null)
            {
                // The stream is left open, as GDI+ needs it for the lifetime of an image created
                // with Image.FromStream.
                img = Image.FromStream(myStream);
            }
            else
            {
                return null;
            }

            return img;
        }

        protected override void OnRenderSeparator(ToolStripSeparatorRenderEventArgs e)
        {
            DrawMenuSeparator(e);
        }

        /// <summary>
        /// Draws every separator as a single grey line; overriding this changes all separator
        /// drawing.
        /// </summary>
        public virtual void DrawMenuSeparator(ToolStripSeparatorRenderEventArgs e)
        {
            Color separatorColor = Color.Gray;

            // Vertical separators get a centred line over the middle half of the item height.
            if (e.Vertical)
            {
                e.Graphics.DrawLine(new Pen(separatorColor), e.Item.Width / 2, e.Item.Height / 4, e.Item.Width / 2, e.Item.Height / 2 + e.Item.Height / 4);
            }
            else
            {
                // Horizontal lines start at x 48, just right of the picture column, and run to the
                // item's right edge at half height.
                e.Graphics.DrawLine(new Pen(separatorColor), SAPSMenuRenderer.imageMargin + SAPSMenuRenderer.imageMarginError, e.Item.Height / 2, e.Item.Width, e.Item.Height / 2);
            }
        }

        /// <summary>
        /// Paints item highlights and custom back colours only to the right of the picture column.
        /// Headings get nothing here because their panel is drawn in the background pass.
        /// </summary>
        protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
        {
            ToolStripItem item = e.Item;
            Graphics g = e.Graphics;
            Rectangle bounds = new Rectangle(Point.Empty, item.Size);
            // Shifts the area to start one pixel past x 48 and narrows it by 50, leaving a 1-pixel
            // gap on each side. Example: a 200-wide item gets x 49, width 150.
            bounds.X += imageMargin + imageMarginError + 1;
            bounds.Width -= imageMargin + imageMarginError + 2;

            if (item is SAPSHeadingMenuItem)
            {
                return;
            }

            // Zero-sized areas are skipped because there is nothing to fill or outline.
            if (bounds.Width == 0 || bounds.Height == 0)
            {
                return;
            }

            if (item.IsOnDropDown)
            {
                if (item.Selected)
                {
                    Color borderColor = ColorTable.MenuItemBorder;
                    if (item.Enabled)
                    {
                        // Both gradient stops are the same colour at alpha 100, so the selection
                        // is a flat, semi-transparent fill.
                        Color c1 = Color.FromArgb(100, ColorTable.MenuItemSelected);
                        Color c2 = Color.FromArgb(100, ColorTable.MenuItemSelected);
                        LinearGradientBrush br = new LinearGradientBrush(bounds, c1, c2, LinearGradientMode.Vertical);

                        e.Graphics.FillRectangle(br, bounds);
                        br.Dispose();
                    }
                    using (Pen pen = new Pen(borderColor))
                    {
                        g.DrawRectangle(pen, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
                    }
                }
                else
                {
                    // Unselected drop-down items are filled only when they have no background
                    // image and their BackColor differs from the owner's.
                    Rectangle fillRect = bounds;
                    if (item.BackgroundImage != null)
                    {
                        return;
                    }
                    else
                    {
                        if (item.Owner != null && item.BackColor != item.Owner.BackColor)
                        {
                            if (item is SAPSHeadingMenuItem)
                            {
                                return;
                            }
                            using (Brush b = new SolidBrush(item.BackColor))
                            {
                                g.FillRectangle(b, fillRect);
                            }


                        }
                    }
                }
            }
            else if (!item.Pressed)
            {
                // Top-level items that are not pressed get the colour table's selection gradient
                // when selected. Pressed top-level items get no background from this method.
                if (item.Selected)
                {

                    Color borderColor = ColorTable.MenuItemBorder;
                    if (item.Enabled)
                    {
                        using (Brush b = new LinearGradientBrush(bounds, ColorTable.MenuItemSelectedGradientBegin, ColorTable.MenuItemSelectedGradientEnd, LinearGradientMode.Vertical))
                        {

                            g.FillRectangle(b, bounds);
                        }
                    }
                    using (Pen pen = new Pen(borderColor))
                    {
                        g.DrawRectangle(pen, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
                    }


                }
                else
                {
                    Rectangle fillRect = bounds;
                    if (item.BackgroundImage == null && item.Owner != null && item.BackColor != item.Owner.BackColor)
                    {
                        using (Brush b = new SolidBrush(item.BackColor))
                        {
                            g.FillRectangle(b, fillRect);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Moves the submenu arrow so its right edge sits arrowOffset pixels from the item's right
        /// edge. Example: item width 200, arrow width 8 gives x 172.
        /// </summary>
        protected override void OnRenderArrow(ToolStripArrowRenderEventArgs e)
        {
            Rectangle rect = e.ArrowRectangle;
            rect.X = e.Item.Width - rect.Width - arrowOffset; ;
            e.ArrowRectangle = rect;


            base.OnRenderArrow(e);
        }

        /// <summary>
        /// Counts the visible items in the run around item, bounded by separators on both sides,
        /// with the item itself always counted as 1. Headings and hidden items are skipped without
        /// ending the scan. A heading as the starting item returns 1.
        /// </summary>
        private int getNumVisibleItemsInCategory(ToolStrip toolstrip, ToolStripItem item)
        {
            int startIndex = toolstrip.Items.IndexOf(item);
            int pointer = startIndex + 1;
            int visibleItemCount = 1;

            if (item is SAPSHeadingMenuItem)
            {
                return 1; // heading disregard
            }

            while (pointer <= toolstrip.Items.Count - 1)
            {
                ToolStripItem itemIterator = toolstrip.Items[pointer];
                // Any separator ends the scan, even one hidden by updateSeparators. Groups here
                // can therefore be smaller than the runs that RenderImageMarginImages uses, since
                // those break only at visible separators.
                if (itemIterator is ToolStripSeparator)
                {
                    break;
                }

                if (itemIterator is SAPSHeadingMenuItem)
                {
                    pointer++;
                    continue;
                }

                if (!itemIterator.Visible)
                {
                    pointer++;
                    continue;
                }

                visibleItemCount++;
                pointer++;
            }

            pointer = startIndex - 1;
            while (pointer > -1)
            {
                ToolStripItem itemIterator = toolstrip.Items[pointer];
                if (itemIterator is ToolStripSeparator)
                {
                    break;
                }

                if (itemIterator is SAPSHeadingMenuItem)
                {
                    pointer--;
                    continue;
                }

                if (!itemIterator.Visible)
                {
                    pointer--;
                    continue;
                }

                visibleItemCount++;
                pointer--;
            }

            return visibleItemCount;
        }

        /// <summary>
        /// Makes an item that is alone in its group 32 pixels high and shrinks it back to 22 when
        /// it has company. Text in items taller than 22 is drawn 5 pixels lower. Heading text is
        /// placed below the notch in the heading colour.
        /// </summary>
        protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
        {
            // Only the exact heights 22 and 32 are switched, so items with other heights keep
            // their size. Headings also reach this branch, since the count returns 1 for them.
            if (this.getNumVisibleItemsInCategory(e.ToolStrip, e.Item) == 1)
            {
                e.Item.AutoSize = false;
                if (e.Item.Size.Height == 22)
                {
                    e.Item.Height = 32;
                }
            }
            else
            {
                if (e.Item.Size.Height == 32)
                {
                    e.Item.Height = 22;
                }
            }

            if (e.Item.Bounds.Height > 22)
            {
                // The 5-pixel shift puts the text nearer the middle of a 32-pixel item.
                Rectangle textRect = new Rectangle(new Point(e.TextRectangle.X, e.TextRectangle.Y + 5), e.TextRectangle.Size);

                Color textColor = e.TextColor;
                Font textFont = e.TextFont;
                // Heading text starts at x 16 and sits arrowHeight + 4 pixels below the text
                // rectangle's top, inside the body under the notch.
                if (e.Item is SAPSHeadingMenuItem)
                {
                    textRect.X = imageScalingHeight;
                    textRect.Y = e.TextRectangle.Y + arrowHeight + 4;
                    textColor = this.headingTextColor;
                }

                ToolStripItemTextRenderEventArgs newArgs = new ToolStripItemTextRenderEventArgs(
                    e.Graphics, e.Item, e.Text, textRect, textColor, textFont, e.TextFormat);
                // Headings use DoRenderItemText, which keeps the heading colour even when
                // disabled; other items use the base renderer with the shifted rectangle.
                if (e.Item is SAPSHeadingMenuItem)
                {
                    this.DoRenderItemText(newArgs);
                }
                else
                {
                    base.OnRenderItemText(newArgs);
                }
            }
            else
            {
                base.OnRenderItemText(e);
            }
        }

        /// <summary>
        /// Draws item text with TextRenderer. For vertical directions it draws into a bitmap of
        /// swapped width and height, rotates it, and draws it into the text rectangle.
        /// </summary>
        protected virtual void DoRenderItemText(ToolStripItemTextRenderEventArgs e)
        {

            ToolStripItem item = e.Item;
            Graphics g = e.Graphics;
            Color color = e.TextColor;
            Font font = e.TextFont;
            string s = e.Text;
            Rectangle r = e.TextRectangle;
            TextFormatFlags flags = e.TextFormat;

            // Disabled items other than headings are drawn in the system grey text colour.
            if (!(e.Item is SAPSHeadingMenuItem))
            {
                color = item.Enabled ? color : SystemColors.GrayText;
            }

            // Rotation is skipped for an empty rectangle, since a zero-sized bitmap cannot be
            // created.
            if (e.TextDirection != ToolStripTextDirection.Horizontal && r.Width > 0 && r.Height > 0)
            {
                Size size = SAPSMenuRenderer.FlipSize(r.Size);

                using (Bitmap image = new Bitmap(size.Width, size.Height, PixelFormat.Format32bppPArgb))
                {
                    using (Graphics textGraphics = Graphics.FromImage(image))
                    {

                        textGraphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;

                        TextRenderer.DrawText(
                            textGraphics, s, font, new Rectangle(Point.Empty, size), color, flags);

                        // Vertical90 rotates the bitmap 90 degrees, and any other vertical
                        // direction rotates it 270.
                        image.RotateFlip(e.TextDirection == ToolStripTextDirection.Vertical90 ? RotateFlipType.Rotate90FlipNone : RotateFlipType.Rotate270FlipNone);

                        g.DrawImage(image, r);

                    }
                }
            }
            else
            {
                TextRenderer.DrawText(e.Graphics, s, font, r, color, flags);
            }
        }

        /// <summary>
        /// Swaps width and height, e.g. 100 by 20 becomes 20 by 100. Size is a struct, so the
        /// caller's value is not changed.
        /// </summary>
        private static Size FlipSize(Size size)
        {
            int tmp = size.Width;
            size.Width = size.Height;
            size.Height = tmp;
            return size;
        }

        /// <summary>
        /// Places a 16-pixel-wide check area ending 4 pixels left of the image rectangle's right
        /// edge. It paints the background first so the check image lands on top. Example: an image
        /// rectangle 20 wide gives a check area at x 16.
        /// </summary>
        protected override void OnRenderItemCheck(ToolStripItemImageRenderEventArgs e)
        {
            int nudgeForBetterCentering = checkMarkOffset;
            int width = imageScalingHeight;
            Rectangle checkArea = new Rectangle(e.ImageRectangle.Width - nudgeForBetterCentering, e.ImageRectangle.Y, width, e.ImageRectangle.Height);

            ToolStripItemImageRenderEventArgs newArgs = new ToolStripItemImageRenderEventArgs(e.Graphics, e.Item, e.Image, checkArea);
            this.RenderCheckBackground(newArgs);
            this.OnRenderItemCheckTickmark(newArgs);
        }


        /// <summary>
        /// Draws the check image at its own pixel size into the area; the source rectangle equals
        /// the target size, so a larger image is cropped rather than scaled. Disabled items use a
        /// greyed copy.
        /// </summary>
        protected void OnRenderItemCheckTickmark(ToolStripItemImageRenderEventArgs e)
        {
            Rectangle imageRect = e.ImageRectangle;
            Image image = e.Image;
            if (imageRect != Rectangle.Empty && image != null)
            {
                if (!e.Item.Enabled)
                {
                    image = ToolStripRenderer.CreateDisabledImage(image);
                }
                e.Graphics.DrawImage(image, imageRect, new Rectangle(Point.Empty, imageRect.Size), GraphicsUnit.Pixel);
            }
        }

        private void RenderCheckBackground(ToolStripItemImageRenderEventArgs e)
        {
            // The check background extends 2 pixels past the check area on each side and covers
            // the item height minus one pixel at top and bottom.
            Rectangle bgRect = new Rectangle(e.ImageRectangle.Left - 2, 1, e.ImageRectangle.Width + 4, e.Item.Height - 2);
            Graphics g = e.Graphics;

            Color selected = Color.FromArgb(200, 153, 204, 255);
            Color selectedOuter = Color.FromArgb(200, 228, 238, 248);
            Color pressed = Color.FromArgb(200, 153, 204, 255);
            Color borderColor = Color.FromArgb(51, 153, 255);

            Color brushColor;

            if (e.Item.Selected)
            {
                brushColor = selected;
            }
            else
            {
                brushColor = selectedOuter;
            }

            // Pressed overrides selected; both use the same semi-transparent light blue, and other
            // items get the paler tint.
            if (e.Item.Pressed)
            {
                brushColor = pressed;
            }

            using (SolidBrush brush = new SolidBrush(brushColor))
            {
                g.FillRectangle(brush, bgRect);
            }

            using (Pen borderPen = new Pen(borderColor))
            {
                // The border is drawn one pixel in from the right and bottom so it stays inside
                // the filled area.
                g.DrawRectangle(borderPen, bgRect.X, bgRect.Y, bgRect.Width - 1, bgRect.Height - 1);
            }
        }

        /// <summary>
        /// Left empty so item images are not drawn; the margin shows the category pictures instead.
        /// </summary>
        protected override void OnRenderItemImage(ToolStripItemImageRenderEventArgs e)
        {

        }
    }
}
