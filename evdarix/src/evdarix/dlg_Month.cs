using System;
using System.Drawing;
using System.Windows.Forms;
using CommonClass;

namespace evdarix
{
    /// <summary>
    /// 选一个月（在线点单导出月报表用）。确定后 result 为 RESULT_OK，day 为该月的第一天。
    /// </summary>
    public partial class dlg_Month : Form
    {
        public const int RESULT_OK = 1;

        /// <summary>
        /// Only btn_ok_Click sets RESULT_OK; any other close leaves 0.
        /// </summary>
        public int result = 0;
        /// <summary>
        /// Defaults to the first of the current month, the same shape btn_ok_Click returns.
        /// </summary>
        public DateTime day = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);

        public dlg_Month()
        {
            InitializeComponent();
        }

        private void dlg_Month_Load(object sender, EventArgs e)
        {
            loadControls();
        }

        private void loadControls()
        {
            int col_left = ctlLayout.getLength(15);
            int row_space = ctlLayout.getLength(15);

            this.Text = Properties.Resources.sub_ZaiXianDianDan_daochuribaobiao;
            // Set first: the picker width and button positions below are derived from ClientSize.
            this.ClientSize = new Size(ctlLayout.getLength(320), ctlLayout.getLength(130));

            //月份
            dtp_month.CustomFormat = CommonClass.commonDefine.dateTime_formatString_month;
            dtp_month.Format = DateTimePickerFormat.Custom;
            // Spin arrows instead of a calendar, so only the year and month fields of the format
            // are edited.
            dtp_month.ShowUpDown = true;
            // day is read as the starting value; a caller may set it before showing to preselect a
            // month.
            dtp_month.Value = day;
            dtp_month.Font = new Font("宋体", (float)ctlLayout.getLength(16));
            dtp_month.Width = this.ClientSize.Width - col_left * 2;
            dtp_month.Left = col_left;
            dtp_month.Top = row_space;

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
            // Both buttons share one row, row_space above the bottom edge.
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
            // The day is forced to 1, so a picker value on the 17th gives the 1st of that month;
            // callers always get a month start.
            day = new DateTime(dtp_month.Value.Year, dtp_month.Value.Month, 1);
            result = RESULT_OK;
            this.Close();
        }
    }
}
