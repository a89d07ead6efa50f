/*
 * Extends Label with helpers that set text, alignment and size while managing AutoSize, and with
 * backgrounds that change with mouse state. setBg stores the normal, pressed and hover images in
 * private fields and subscribes only the handlers those images need. It first removes any earlier
 * subscriptions, so repeated calls do not stack them. The handlers then swap BackgroundImage on
 * press, release, enter and leave.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CommonClass
{
    /// <summary>
    /// 自定义Label 加入一些常用方法 
    /// </summary>
    public class myLabel : Label
    {
        /// <summary>
        /// These fields are assigned only when setBg subscribes a handler that reads them, so a
        /// later call with fewer images leaves older values that no subscribed handler uses.
        /// </summary>
        private Image _bg_up;
        private Image _bg_down;
        private Image _bg_cover;

        public myLabel()
        {
            // Zero margin lets the layout helpers place labels edge to edge; the empty setText
            // also turns AutoSize off and centres the text.
            Margin = new Padding(0);
            setText("");
        }

        /// <summary>
        /// 简易设置文字内容的方法--文字居中
        /// </summary>
        /// <param name="text"></param>
        public void setText(string text)
        {
            setText(text, false, ContentAlignment.MiddleCenter);
        }
        public void setText(string text,bool isAutosize)
        {
            setText(text,isAutosize,ContentAlignment.MiddleCenter);
        }

        public void setText(string text, ContentAlignment align)
        {
            setText(text, false, align);
        }
        /// <summary>
        /// 简易设置文字内容的方法
        /// </summary>
        /// <param name="text"></param>
        public void setText(string text, bool isAutosize, ContentAlignment align)
        {
            Text = text;
            TextAlign = align;
            // AutoSize is assigned in both branches, so every setText call overrides any earlier
            // AutoSize choice.
            if (isAutosize)
            {
                AutoSize = true;
            }
            else AutoSize = false;
        }

        /// <summary>
        /// 简易设置宽度的方法
        /// </summary>
        /// <param name="width"></param>
        public void setWidth(int width)
        {
            setWidth(width, false);
        }
        /// <summary>
        /// 简易设置宽度的方法
        /// </summary>
        /// <param name="width"></param>
        public void setWidth(int width, bool isCanEx)
        {
            // Set before Width, so that auto sizing does not undo it. With isCanEx the label only
            // grows to the measured text width and never goes below the requested width.
            AutoSize = false;//设置宽度要主动暂停自动大小的设置
            Width = width;
            if (isCanEx)
            {
                // Measures the current Text in the label's font, so set the text before calling
                // this for the measurement to match.
                int w = commonFunction.widthForString(Text, Font, CreateGraphics());
                if (w > Width)
                {
                    Width = w;
                }
            }
        }
        /// <summary>
        /// 简易设置宽度的方法
        /// </summary>
        /// <param name="width"></param>
        public void setWidth(layoutStyle width_style)
        {
            AutoSize = false;//设置宽度要主动暂停自动大小的设置
            // FIll_PARENT needs Parent to be set already; FIll_MAX gives the same scaled design
            // width as ctlLayout.setWidth.
            if (layoutStyle.FIll_PARENT == width_style)
            {
                Width = Parent.Width;
            }
            else if (layoutStyle.FIll_MAX == width_style)
            {
                Width = System.Convert.ToInt32(ctlLayout.DEFAULT_W * ctlLayout.RATE);
            }
        }

        /// <summary>
        /// 简易设置高度的方法
        /// </summary>
        /// <param name="height"></param>
        public void setHeight(int height)
        {
            AutoSize = false;
            Height = height;
        }
        /// <summary>
        /// 简易设置高度的方法
        /// </summary>
        /// <param name="height"></param>
        public void setHeight(layoutStyle height_style)
        {
            AutoSize = false;//设置宽度要主动暂停自动大小的设置
            if (layoutStyle.FIll_PARENT == height_style)
            {
                Height = Parent.Height;
            }
            else if (layoutStyle.FIll_MAX == height_style)
            {
                Height = System.Convert.ToInt32(ctlLayout.DEFAULT_H * ctlLayout.RATE);
            }
        }

        /// <summary>
        /// 设置背景
        /// </summary>
        /// <param name="bg"></param>
        public void setBg(Image bg)
        {
            setBg(bg, null, null);
        }
        /// <summary>
        /// 设置背景
        /// </summary>
        /// <param name="bg"></param>
        /// <param name="bgstyle">背景图的平铺方式</param>
        public void setBg(Image bg, ImageLayout bgstyle)
        {
            setBg(bg, null, null, bgstyle);
        }
        /// <summary>
        /// 设置背景
        /// </summary>
        /// <param name="bg_up"></param>
        /// <param name="bg_down"></param>
        public void setBg(Image bg_up, Image bg_down)
        {
            setBg(bg_up, bg_down, null);
        }
        /// <summary>
        /// 设置背景
        /// </summary>
        /// <param name="bg_up"></param>
        /// <param name="bg_down"></param>
        /// <param name="bgstyle">背景图的平铺方式</param>
        public void setBg(Image bg_up, Image bg_down, ImageLayout bgstyle)
        {
            setBg(bg_up, bg_down, null, bgstyle);
        }
        /// <summary>
        /// 设置背景
        /// </summary>
        /// <param name="bg_up">正常状态的背景 必须有</param>
        /// <param name="bg_down">鼠标按下的背景 默认为第一张背景图 可选</param>
        /// <param name="bg_cover">鼠标滑动过的背景 默认为第一张背景图 可选</param>
        /// <param name="bgstyle">背景图的平铺方式</param>
        public void setBg(Image bg_up, Image bg_down, Image bg_cover, ImageLayout bgstyle)
        {
            // The layout is applied after the three-image overload, because that overload always
            // forces Stretch.
            setBg(bg_up, bg_down, bg_cover);
            BackgroundImageLayout = bgstyle;
        }
        /// <summary>
        /// 设置背景
        /// </summary>
        /// <param name="bg_up">正常状态的背景 必须有</param>
        /// <param name="bg_down">鼠标按下的背景 默认为第一张背景图 可选</param>
        /// <param name="bg_cover">鼠标滑动过的背景 默认为第一张背景图 可选</param>
        public void setBg(Image bg_up, Image bg_down, Image bg_cover)
        {
            // bg_up is shown at once, even when no mouse handlers are attached.
            BackgroundImage = bg_up;
            BackgroundImageLayout = ImageLayout.Stretch;
            // Removing with a new delegate works because delegates to the same method on the same
            // instance compare equal, so repeated setBg calls never subscribe a handler twice.
            MouseUp -= new MouseEventHandler(ctl_MouseUp);
            MouseDown -= new MouseEventHandler(ctl_MouseDown);
            MouseEnter -= new System.EventHandler(ctl_MouseEnter);
            MouseLeave -= new System.EventHandler(ctl_MouseLeave);
            // Subscriptions depend on which images are given. With only bg_up, none are added.
            // bg_cover without bg_down adds only the release handler. The hover handlers need both
            // bg_down and bg_cover.
            if (bg_down != null || bg_cover != null)
            {
                _bg_up = bg_up;
                MouseUp += new MouseEventHandler(ctl_MouseUp);
            }
            if (bg_down != null)
            {
                _bg_down = bg_down;
                MouseDown += new MouseEventHandler(ctl_MouseDown);
                if (bg_cover != null)
                {
                    _bg_cover = bg_cover;
                    MouseEnter += new System.EventHandler(ctl_MouseEnter);
                    MouseLeave += new System.EventHandler(ctl_MouseLeave);
                }
            }
        }



        #region 三张图来回切换

        void ctl_MouseUp(object sender, MouseEventArgs e)
        {
            // Restores the normal image on release; the hover image does not return until the next
            // MouseEnter, even if the pointer is still over the label.
            if (_bg_up != null)
            {
                ((Control)sender).BackgroundImage = _bg_up;
            }
        }

        void ctl_MouseDown(object sender, MouseEventArgs e)
        {
            if (_bg_down != null)
            {
                ((Control)sender).BackgroundImage = _bg_down;
            }
        }

        void ctl_MouseLeave(object sender, System.EventArgs e)
        {
            // Leaving the label shows the normal image again.
            if (_bg_up != null)
            {
                ((Control)sender).BackgroundImage = _bg_up;
            }
        }

        void ctl_MouseEnter(object sender, System.EventArgs e)
        {
            // Entering shows the hover image; this handler is subscribed only when pressed and
            // hover images were both given.
            if (_bg_cover != null)
            {
                ((Control)sender).BackgroundImage = _bg_cover;
            }
        }
        #endregion
    }
}
