/*
 * A text box with a search icon inside its right edge that raises OnSearch when the icon is
 * clicked or Enter is pressed while the box has focus. Enter is caught as a hot key with id 100,
 * registered on focus gain and unregistered on focus loss, and WndProc turns that message into the
 * event. When the box loses focus with empty text it shows Hint in HintColor and sets hinted, and
 * gaining focus removes that hint. WndProc also sizes and places the icon on each paint.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace WelteRo.UIControls
{
    public class SearchTextbox : TextBox
    {
        private PictureBox pic = null;
        private Image _searchImage = global::WelteRo.UIControls.ControlResx.search;
        private string _hint = "";
        private Color _hintColor = Color.Gray;
        private Color _fontColor = Color.Gray;
        private Color _hoverColor = Color.Gray;
        /// <summary>
        /// True while Text holds the hint rather than user input; it decides whether focus gain
        /// empties Text and what a click searches for.
        /// </summary>
        private bool hinted = false;

        #region "win32Api"

        private const int WM_PAINT = 0x0000000F; //paint message
        /// <summary>
        /// The values are the modifier bits that RegisterHotKey expects.
        /// </summary>
        [Flags]
        public enum KeyModifiers
        {
            None = 0,
            Alt = 1,
            Ctrl = 2,
            Shift = 4,
            WindowsKey = 8
        }

        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool RegisterHotKey(IntPtr hWnd, int id, KeyModifiers fsModifiers, Keys vk);

        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool UnregisterHotKey(IntPtr hWnd, int id);
        /// <summary>
        /// WM_HOTKEY; its WParam carries the id that was given to RegisterHotKey.
        /// </summary>
        private const int Hot_Key = 0x0312;

        #endregion

        [Category("自定义属性"), Description("获取或者设置搜索图标,建议使用16*16的png图标")]
        public Image SearchImage
        {
            get { return _searchImage; }
            // The field initializer loads the default image before the constructor runs, and the
            // constructor hands it to pic; this setter replaces both.
            set
            {
                _searchImage = value;
                pic.Image = value;
            }
        }
        /// <summary>
        /// Hint and the colors are plain storage, so a new hint or hint color shows only at the
        /// next focus loss with empty text.
        /// </summary>
        [Category("自定义属性"), Description("未输入内容时的提示文本"), DefaultValue(typeof(Color), "gray")]
        public String Hint
        { get { return _hint; } set { _hint = value; } }
        [Category("自定义属性"), Description("提示文本的颜色"), DefaultValue(typeof(Color), "gray")]
        public Color HintColor
        { get { return _hintColor; } set { _hintColor = value; } }
        [Category("自定义属性"), Description("正常输入文本的颜色"), DefaultValue(typeof(Color), "gray")]
        public Color FontColor
        { get { return _fontColor; } set { _fontColor = value; } }
        [Category("自定义属性"), Description("获取或者设置搜索图标鼠标进入的颜色"), DefaultValue(typeof(Color), "gray")]
        public Color HoverColor
        { get { return _hoverColor; } set { _hoverColor = value; } }

        [Category("鼠标"), Description("定义TextBox的搜索事件")]
        public event OnSearchHander OnSearch;

        public SearchTextbox()
        {
            InitializeComponent();
            // The 16 by 16 size holds only until the first paint, when WndProc resizes the icon to
            // the box height.
            pic = new PictureBox();
            pic.Image = _searchImage;
            pic.Width = 16;
            pic.Height = 16;
            pic.SizeMode = PictureBoxSizeMode.CenterImage;

            pic.MouseEnter += new EventHandler(pic_MouseEnter);
            pic.MouseLeave += new EventHandler(pic_MouseLeave);
            pic.Click += new EventHandler(pic_Click);
            this.Controls.Add(pic);
        }

        private void pic_MouseLeave(object sender, EventArgs e)
        {
            Cursor = Cursors.IBeam;
            pic.BackColor = Color.Transparent;
        }

        private void pic_MouseEnter(object sender, EventArgs e)
        {
            pic.BackColor = _hoverColor;
            Cursor = Cursors.Hand;
        }



        private void pic_Click(object sender, EventArgs e)
        {
            // While hinted is true Text holds the hint itself, so the search is for an empty string.
            if (OnSearch != null) OnSearch(sender, new SearchEventArgs(hinted ? "" : this.Text));
        }

        public void Clear()
        {
            Text = "";
            // Replays focus handling: OnGotFocus removes a shown hint, then OnLostFocus shows the
            // hint again if Text is empty. A focused box keeps its hot key and shows the hint
            // when it loses focus.
            if (Focused) return;
            OnGotFocus(null);
            OnLostFocus(null);
        }
        public void Clear(string text)
        {
            Text = text;
            // Text now holds the given text, not the hint, so OnGotFocus must not empty it.
            hinted = false;
            if (Focused) return;
            OnGotFocus(null);
            OnLostFocus(null);
        }


        protected override void OnGotFocus(EventArgs e)
        {
            // Enter with no modifiers is registered to this window under id 100, so pressing it
            // arrives as a hot-key message while the box has focus.
            RegisterHotKey(this.Handle, 100, KeyModifiers.None, Keys.Return);
            base.OnGotFocus(e);
            if (hinted)
            {
                Text = "";
                ForeColor = FontColor;
                hinted = false;
            }
            else { }
        }
        protected override void OnLostFocus(EventArgs e)
        {
            UnregisterHotKey(this.Handle, 100);
            base.OnLostFocus(e);
            // An empty Hint leaves Text empty but still sets hinted, so the next focus gain resets
            // ForeColor to FontColor.
            if (string.IsNullOrEmpty(Text))
            {
                Text = Hint;
                ForeColor = HintColor;
                hinted = true;
            }
            else
            {
                hinted = false;
                ForeColor = FontColor;
            }
        }






        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_PAINT)
            {
                // The icon is a square of side Height - 4 placed 2 pixels from the top. With Width
                // 200 and Height 24 it is 20 by 20 at (176, 2), ending 4 pixels before the right
                // edge.
                pic.Size = new Size(this.Height - 4, this.Height - 4);
                pic.Location = new Point(this.Width - this.Height, 2);
            }
            else if (m.Msg == Hot_Key)
            {
                if (m.WParam.ToInt32() == 100)
                {
                    // The hot key is registered only while focused, and focus gain clears any
                    // hint, so Text here is user input. The icon is passed as sender, as with a
                    // click.
                    if (OnSearch != null) OnSearch(pic, new SearchEventArgs(this.Text));
                }
            }

            base.WndProc(ref m);
        }
        public delegate void OnSearchHander(object sender, SearchEventArgs e);
        public class SearchEventArgs : EventArgs
        {
            private string _searchText;
            public SearchEventArgs(string text)
            {
                _searchText = text;
            }
            public String SearchText { get { return _searchText; } set { _searchText = value; } }
        }
        #region 组件设计器生成的代码

        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components holds only what InitializeComponent adds, an empty container here. The
            // icon is a child control and is released by the base Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

        #endregion

    }
}
