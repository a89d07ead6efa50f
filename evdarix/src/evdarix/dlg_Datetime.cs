using System;
using System.Drawing;
using System.Windows.Forms;
using CommonClass;

namespace evdarix
{
    /// <summary>
    /// 选一天（在线点单导出日报表用）。确定后 result 为 RESULT_OK，day 为选中的那天。
    /// </summary>
    public partial class dlg_Datetime : Form
    {
        /// <summary>
        /// The value callers compare result against to tell OK apart from a close.
        /// </summary>
        public const int RESULT_OK = 1;

        /// <summary>
        /// Stays 0 unless OK is pressed, so Cancel and the window frame's close both leave it 0.
        /// </summary>
        public int result = 0;
        public DateTime day = DateTime.Today;

        public dlg_Datetime()
        {
            InitializeComponent();
        }

        private void dlg_Datetime_Load(object sender, EventArgs e)
        {
            loadControls();
        }

        private void loadControls()
        {
            int col_left = ctlLayout.getLength(15);
            int row_space = ctlLayout.getLength(15);

            this.Text = Properties.Resources.sub_ZaiXianDianDan_daochuribaobiao;
            // Set before the controls below, whose widths and tops are all computed from
            // ClientSize.
            this.ClientSize = new Size(ctlLayout.getLength(320), ctlLayout.getLength(130));

            //日期
            dtp_day.CustomFormat = CommonClass.commonDefine.dateTime_formatString_day;
            dtp_day.Format = DateTimePickerFormat.Custom;
            // day is read here as the starting value, so a caller may set it before showing the
            // dialog to preselect a date.
            dtp_day.Value = day;
            dtp_day.Font = new Font("宋体", (float)ctlLayout.getLength(16));
            // Equal margins on both sides: 320 - 2 * 15 = 290 before scaling.
            dtp_day.Width = this.ClientSize.Width - col_left * 2;
            dtp_day.Left = col_left;
            dtp_day.Top = row_space;

            //取消
            btn_cancel.setText(Properties.Resources.sub_inuptText_quxiao);
            btn_cancel.Width = ctlLayout.getLength(130);
            btn_cancel.Height = ctlLayout.getLength(37);
            btn_cancel.Left = col_left;
            btn_cancel.Top = this.ClientSize.Height - btn_cancel.Height - row_space;
            btn_cancel.setBg(Properties.Resources.btn_gray, Properties.Resources.btn_gray_down, Properties.Resources.btn_gray_cover);
            btn_cancel.Click += new EventHandler(btn_cancel_Click);

            //确定
            btn_ok.setText(Properties.Resources.sub_inuptText_queding);
            btn_ok.Width = ctlLayout.getLength(130);
            btn_ok.Height = ctlLayout.getLength(37);
            btn_ok.Left = this.ClientSize.Width - btn_ok.Width - col_left;
            btn_ok.Top = btn_cancel.Top;
            btn_ok.setBg(Properties.Resources.btn_green, Properties.Resources.btn_green_down, Properties.Resources.btn_green_cover);
            btn_ok.Click += new EventHandler(btn_ok_Click);
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // .Date drops any time part the picker's Value carries, so callers always get midnight
            // of the picked day.
            day = dtp_day.Value.Date;
            result = RESULT_OK;
            this.Close();
        }
    }
}
