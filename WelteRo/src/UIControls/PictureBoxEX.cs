/*
 * A color swatch picture box. A left click opens the system color dialog and applies the chosen
 * color as BackColor, while holding the right button samples the screen pixel under the cursor on
 * each timer tick. Pressing the right button starts the timer and sets a cross cursor, and
 * releasing it stops the timer and restores the default cursor. An optional label receives the
 * sampled RGB text.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
namespace WelteRo.UIControls
{
    public class PictureBoxEX : PictureBox
    {
        private Timer tm;
        private Label label;
        private ToolTip tooltip;
        /// <summary>
        /// A nearly invisible, borderless form maximized over the primary screen with a cross
        /// cursor; any click on it closes it.
        /// </summary>
        private class OpacityForm : System.Windows.Forms.Form
        {
            public OpacityForm()
            { 
                this.BackColor = Color.FromArgb(255,255, 255);
                this.Opacity = 0.005;
                this.MaximizedBounds = Screen.PrimaryScreen.Bounds;
                this.WindowState = FormWindowState.Maximized;
                this.MaximizeBox = false;
                this.MinimizeBox = false;
                this.FormBorderStyle = FormBorderStyle.None;
                this.Cursor = Cursors.Cross;
            }

            protected override void OnClick(EventArgs e)
            {
                this.Close();
            }

        }//OpacityForm

        public PictureBoxEX()
        {
            this.label = null;
        }
        public PictureBoxEX(Label label)
        {
            this.label = label;
        }

        [DllImport("User32", EntryPoint = "GetDC")]
        public static extern IntPtr GetDC(IntPtr h); 

        [DllImport("User32", EntryPoint = "ReleaseDC")]
        private static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

        [DllImport("gdi32", EntryPoint = "GetPixel")]
        public static extern uint GetPixel(IntPtr h, int x, int y); 

        /// <summary>
        /// The tooltip is built on the first hover and reused, so later hovers add no further
        /// tooltip.
        /// </summary>
        protected override void OnMouseHover(EventArgs e)
        {
            if (tooltip == null)
            {
                tooltip = new ToolTip();
                string str = string.Empty;
                str = "1.单击鼠标左键使用系统颜色对话框\n";
                str += "2.按住鼠标右键不放并进行移动使用取色器取色，松开取色成功";
                tooltip.SetToolTip(this, str);
            }

            base.OnMouseHover(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // The cursor is Cross while picking, so a left click during a right-button drag does
            // not open the dialog.
            if (e.Button == MouseButtons.Left && this.Cursor == Cursors.Default)
            {
                ColorDialog dialog = new ColorDialog();
                DialogResult res = dialog.ShowDialog();
                if (res == DialogResult.OK)
                {
                    this.BackColor = dialog.Color;
                }
            }
            else if (e.Button == MouseButtons.Right)
            {//使用右键开启取色模式
                tm = new System.Windows.Forms.Timer();
                tm.Interval = 1;
                tm.Tick += new EventHandler(tm_Tick);
                tm.Enabled = true; 
                this.Cursor = Cursors.Cross;

            }

            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (tm != null && tm.Enabled)
            {
                tm.Enabled = false;
                this.Cursor = Cursors.Default;
                
            }

            base.OnMouseUp(e);
        }

        private void tm_Tick(object sender, EventArgs e)
        {
            Point mp = new Point(Control.MousePosition.X,
                Control.MousePosition.Y);
            // A null window handle gives the device context of the whole screen, which matches the
            // screen coordinates from MousePosition. The same null handle is passed when releasing
            // it.
            IntPtr dc = GetDC(IntPtr.Zero);
            uint pixel = GetPixel(dc, mp.X, mp.Y);
            ReleaseDC(IntPtr.Zero, dc);
            uint r, g, b;
            // GetPixel returns a COLORREF laid out as 0x00BBGGRR, so 0x00336699 gives r = 0x99 =
            // 153, g = 0x66 = 102 and b = 0x33 = 51.
            r = pixel & 0xff;
            g = (pixel & 0xff00)/256; 
            b = (pixel & 0xff0000)/65536;


            this.BackColor = Color.FromArgb((int)r, (int)g, (int)b);

            if (label != null)
            {
                label.Text = string.Format("RGB：{0},{1},{2}", r, g, b);
            }
        }
    }
}
