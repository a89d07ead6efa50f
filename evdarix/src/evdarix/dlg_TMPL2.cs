using System;
using System.Drawing;
using System.Windows.Forms;

namespace evdarix
{
    /// <summary>
    /// 模态对话框：标题栏加一个内容控件。内容控件的 Tag 是本窗体，它设好 result 后 Close()
    /// </summary>
    public partial class dlg_TMPL2 : Form
    {
        /// <summary>
        /// 0 when closed with the close button; otherwise whatever the content set before calling
        /// Close.
        /// </summary>
        public int result = 0;
        private Control content_ctl;

        public dlg_TMPL2(Control _content_ctl, string _title)
        {
            InitializeComponent();
            content_ctl = _content_ctl;
            // The content reaches this dialog through Tag to set result and close it.
            content_ctl.Tag = this;
            title.setText(_title);
        }

        /// <summary>
        /// 显示 content，返回它设的 result（关闭按钮为 0）
        /// </summary>
        public static int load_dlg(Control owner, Control content, string title)
        {
            // Disposing the dialog also disposes the content, which is its child after Load, so a
            // content control cannot be shown twice.
            using (dlg_TMPL2 dlg = new dlg_TMPL2(content, title))
            {
                if (null == owner)
                {
                    dlg.ShowDialog();
                }
                else
                {
                    // The owner's form becomes the modal parent; with no owner the active window
                    // is used.
                    dlg.ShowDialog(owner.FindForm());
                }
                return dlg.result;
            }
        }

        private void dlg_TMPL2_Load(object sender, EventArgs e)
        {
            int title_height = CommonClass.ctlLayout.getLength(40);
            // An inset, not a size: the close button is 40 - 2 * 2 = 36 square, matching the
            // designer layout.
            int btnSize = CommonClass.ctlLayout.getLength(2);

            // The dialog takes its size from the content, so the content must have its final size
            // before load_dlg.
            this.Width = content_ctl.Width;
            this.Height = content_ctl.Height + title_height;

            title_pl.Width = this.Width;
            title_pl.Height = title_height;
            title_pl.Top = 0;
            title_pl.Left = 0;
            title_pl.BackgroundImage = evdarix.Properties.Resources.fr_title_bg;
            title_pl.BackgroundImageLayout = ImageLayout.Stretch;

            title.Font = sysInfo.TITLE_FONT;
            title.ForeColor = sysInfo.TITLE_COLOR;
            // Width is measured from the text set in the constructor, so a title change after Load
            // is not re-measured.
            title.Width = CommonClass.commonFunction.widthForString(title.Text, title.Font, CreateGraphics());
            title.Height = title_pl.Height - btnSize * 2;
            title.Top = btnSize;
            title.Left = btnSize * 4;
            title.setBg(evdarix.Properties.Resources.fr_title_bg);

            btn_close.Height = title_pl.Height - btnSize * 2;
            btn_close.Width = btn_close.Height;
            btn_close.Top = btnSize;
            // Pinned to the right edge of the title bar, one inset in.
            btn_close.Left = title_pl.Width - btn_close.Width - btnSize;
            btn_close.setBg(evdarix.Properties.Resources.fr_close, evdarix.Properties.Resources.fr_close_down, evdarix.Properties.Resources.fr_close_cover);

            content_pl.Width = this.Width;
            content_pl.Height = content_ctl.Height;
            content_pl.Top = title_pl.Bottom;
            content_pl.Left = 0;
            // 内容区先定好大小再放入内容：内容的 Load 里会按 Parent 的大小布局
            content_pl.Controls.Add(content_ctl);
            content_ctl.Left = 0;
            content_ctl.Top = 0;
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
