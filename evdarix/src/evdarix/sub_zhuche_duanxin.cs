/*
 * Shows the registered phone number and an activation code computed from it, centering each
 * control within this one using lengths scaled by CommonClass.ctlLayout.getLength. The button
 * closes the dialog held in Tag with RESULT_OK, so the host must put that dialog in Tag before any
 * click. The static code generator can be called without building the control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace evdarix
{
    public partial class sub_zhuche_duanxin :
        UserControl
    {
        public const int RESULT_OK = 1;

        string telnum = string.Empty;
        public sub_zhuche_duanxin(string _telnum)
        {
            InitializeComponent();
            telnum = _telnum;
            BackColor = Color.FromArgb(242, 240, 234);
            lb_requestcode.BackColor = Color.FromArgb(249, 247, 242);

            Width = CommonClass.ctlLayout.getLength(550);
            this.Height = CommonClass.ctlLayout.getLength(330);
            lb_telnumpro.BackColor = BackColor;
            lb_telnumpro.ForeColor = Color.FromArgb(98, 98, 98);
            // The number is appended before centering so that AutoSize has already widened the
            // label and Left uses its final width.
            lb_telnumpro.Text += telnum;
            lb_telnumpro.Top = CommonClass.ctlLayout.getLength(30);
            lb_telnumpro.Left = (Width - lb_telnumpro.Width) / 2;

            request_pl.Width = CommonClass.ctlLayout.getLength(342);
            request_pl.Height = CommonClass.ctlLayout.getLength(112);
            // The gap below the label equals the label's top margin.
            request_pl.Top = lb_telnumpro.Bottom + lb_telnumpro.Top;
            request_pl.Left = (Width - request_pl.Width) / 2;

            lb_requestcode.Text = getActivcode(telnum);
            lb_requestcode.AutoSize = true;
            lb_requestcode.Top = CommonClass.ctlLayout.getLength(10);
            // Parent here is request_pl, which InitializeComponent assigns, so this line depends
            // on InitializeComponent having run first.
            lb_requestcode.Left = lb_requestcode.Parent.Width - CommonClass.ctlLayout.getLength(120);
            lb_requestcode.Font = new Font("宋体", CommonClass.ctlLayout.getLength(24));
            lb_requestcode.ForeColor=Color.FromArgb(143,195,8);
            btn_OK.setText(Properties.Resources.sub_zhuche_duanxin_fanhuitianxie);
            btn_OK.Width = CommonClass.ctlLayout.getLength(275);
            btn_OK.Height = CommonClass.ctlLayout.getLength(49);
            btn_OK.Top = request_pl.Bottom + CommonClass.ctlLayout.getLength(20);
            btn_OK.Left = (btn_OK.Parent.Width - btn_OK.Width) / 2;
            btn_OK.setBg(Properties.Resources.btn_green,
                Properties.Resources.btn_green_down,
                Properties.Resources.btn_green_cover);
            btn_OK.Click += new EventHandler(btn_OK_Click);

            lb_bottom.AutoSize = true;
            lb_bottom.Left = (lb_bottom.Parent.Width - lb_bottom.Width) / 2;
            // Parent.Height is the scaled height set above, so the label sits near the bottom edge
            // of the resized control.
            lb_bottom.Top = lb_bottom.Parent.Height - lb_bottom.Font.Height - CommonClass.ctlLayout.getLength(15);
            lb_bottom.ForeColor = Color.FromArgb(149,149,149);
        }

        /// <summary>
        /// result is set before Close so that a caller reading it after the dialog closes sees
        /// RESULT_OK.
        /// </summary>
        private void btn_OK_Click(object sender, EventArgs e)
        {
            ((dlg_TMPL2)this.Tag).result = RESULT_OK;
            ((dlg_TMPL2)this.Tag).Close();
        }

        //生成激活码：取手机号后六位，把首位补到末尾，依次用相邻两位相加取个位，得到六位激活码
        public static string getActivcode(string tel)
        {
            return getActivcode(tel, false);

        }
        //需校验的取激活码方法（增加bool是否需校验参数isCheck），为真时对生成的激活码再按同样方法生成一次
        public static string getActivcode(string tel, bool is_check)
        {

            if (6 > tel.Length)
            {
                return string.Empty;
            }
            // Example: "13812345678" keeps "345678" and becomes "3456783". Summing each pair of
            // neighbors mod 10 gives 7, 9, 1, 3, 5, 1, i.e. "791351".
            tel = tel.Substring(tel.Length - 6);
            tel += tel.Substring(0, 1);
            string result = string.Empty;
            try
            {
                for (int i = 0; i < 6; i++)
                {
                    // Any non-digit character makes Convert.ToInt32 throw, and the catch returns
                    // an empty string.
                    result += ((Convert.ToInt32(tel.Substring(0, 1)) + Convert.ToInt32(tel.Substring(1, 1))) % 10).ToString();
                    tel = tel.Substring(1);
                }
            }
            catch
            {
                return string.Empty;
            }
            if (is_check)
            {
                // The second pass turns "791351" into "604868".
                return getActivcode(result, false);
            }
            return result;

        }
    }
}
