/*
 * A list box that draws its own items and widens its horizontal scroll range to fit the longest
 * measured text. The constructor switches to variable owner drawing and, outside design time,
 * hooks the measure and draw handlers. Measuring runs for each item and grows HorizontalExtent,
 * while drawing paints the background, the text and the focus rectangle.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace WelteRo.UIControls
{
    /// <summary>
    /// 支持横向滚动条，自绘列表项。
    /// </summary>
    public class ListBoxEx : ListBox
    {
        /// <summary>
        /// True when the license manager reports design time, or when the current process name,
        /// upper-cased, equals DEVENV.
        /// </summary>
        protected bool DesignMode
        {
            get
            {
                Boolean rs = false;
                if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
                {
                    // 设计模式
                    rs = true;
                }
                else if (System.Diagnostics.Process.GetCurrentProcess().ProcessName.ToUpper().Equals("DEVENV"))
                {
                    // VS开发模式
                    rs = true;
                }
                return rs;
            }
        }

        public ListBoxEx()
        {
            this.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ScrollAlwaysVisible = true;
            this.HorizontalScrollbar = true;
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.EnableNotifyMessage, true);
            // The handlers are attached only at run time, so the designer never calls them.
            if (!this.DesignMode)
            {
                this.DrawItem += ListBox_DrawItem;
                this.MeasureItem += ListBox_MeasureItem;
            }
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
        }
        protected override void OnNotifyMessage(System.Windows.Forms.Message m)
        {
            if (m.Msg != 0x14) // Turn of WM_ERASEBKGND
            {
                base.OnNotifyMessage(m);
            }
        }

        private void ListBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.Graphics.FillRectangle(new SolidBrush(e.BackColor), e.Bounds);
            // Index is -1 when there is no item to draw, as in an empty list. The background and
            // focus rectangle are still painted in that case.
            if (this.Items.Count >= 0 && e.Index >= 0)
            {
                StringFormat format = new StringFormat();
                format.LineAlignment = StringAlignment.Center;
                e.Graphics.DrawString(((ListBox)sender).Items[e.Index].ToString(),
                    e.Font, new SolidBrush(e.ForeColor), e.Bounds, format);
            }
            e.DrawFocusRectangle();
        }

        /// <summary>
        /// The extent only grows. A width of 83.4 gives (int)83.4 + 10 = 93, which raises an extent
        /// of 0 to 93, and removing that item does not shrink it again.
        /// </summary>
        private void ListBox_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            string itemText = this.Items[e.Index].ToString();
            SizeF sizef = this.CreateGraphics().MeasureString(itemText, this.Font);
            if (this.HorizontalExtent < sizef.Width + 10)
            {
                this.HorizontalExtent = (int)sizef.Width + 10;
            }
            e.ItemWidth = (int)sizef.Width + 10;
            e.ItemHeight = e.ItemHeight;
        }

    }
}
