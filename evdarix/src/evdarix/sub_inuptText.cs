using System;
using System.Windows.Forms;
using CommonClass;

namespace evdarix
{
    /// <summary>
    /// 新账套：输入账套名，服务器建好后加入账套列表并设为当前使用的账套
    /// </summary>
    public partial class sub_inuptText : UserControl
    {
        public const int RESULT_OK = 1;

        public sub_inuptText()
        {
            InitializeComponent();
        }

        private void sub_inuptText_Load(object sender, EventArgs e)
        {
            loadControls();
        }

        private void loadControls()
        {
            // These sizes replace the designer values, so the layout follows the scaled lengths
            // and not the numbers in InitializeComponent.
            int commonGap = ctlLayout.getLength(15);
            int btn_width = ctlLayout.getLength(130);
            int btn_height = ctlLayout.getLength(37);

            lb_name.setText(Properties.Resources.sub_inuptText_zhangtaoming);
            // The label is sized to fit its text so that the text box can start exactly at the
            // label's right edge.
            lb_name.Width = commonFunction.widthForString(lb_name.Text, lb_name.Font, CreateGraphics());
            lb_name.Left = commonGap;
            lb_name.Top = commonGap;
            tb_name.Left = lb_name.Right;
            tb_name.Top = lb_name.Top;

            btn_ok.setText(Properties.Resources.sub_inuptText_queding);
            btn_ok.Width = btn_width;
            btn_ok.Height = btn_height;
            btn_ok.Left = commonGap;
            // The buttons are placed from the control's Height at load time. A later resize does
            // not move them.
            btn_ok.Top = this.Height - btn_height - commonGap;
            btn_ok.setBg(Properties.Resources.btn_green, Properties.Resources.btn_green_down, Properties.Resources.btn_green_cover);

            btn_cancel.setText(Properties.Resources.sub_inuptText_quxiao);
            btn_cancel.Width = btn_width;
            btn_cancel.Height = btn_height;
            btn_cancel.Left = this.Width - btn_width - commonGap;
            btn_cancel.Top = btn_ok.Top;
            btn_cancel.setBg(Properties.Resources.btn_gray, Properties.Resources.btn_gray_down, Properties.Resources.btn_gray_cover);
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            string name = tb_name.Text.Trim();
            // Trim runs first, so a name made only of spaces is rejected as empty.
            if (0 >= name.Length)
            {
                MessageBox.Show(this, Properties.Resources.sub_inuptText_btn_ok_Click_zhangtaoming, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                return;
            }
            // EndsWith is case-sensitive here, so "shop.DB" becomes "shop.DB.db".
            if (!name.EndsWith(".db"))
            {
                name += ".db";
            }
            int ret = processor.create_database(name);
            // A return of 1 gets its own message. Only 2 goes on, and every other value counts as
            // failure.
            if (1 == ret)
            {
                MessageBox.Show(this, Properties.Resources.sub_inuptText_btn_ok_Click_zhangtaocunzai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                return;
            }
            if (2 != ret)
            {
                MessageBox.Show(this, Properties.Resources.sub_inuptText_btn_ok_Click_zhangtaochuangjianshibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                return;
            }

            //新账套加入列表，作为当前账套
            LitJson.JsonData jo = new LitJson.JsonData();
            // If the list cannot be read, the new database is left out of it. The dialog still
            // closes with RESULT_OK.
            if (processor.get_database(ref jo))
            {
                // Every "(DEFAULT)" mark is stripped, so the new name becomes the only default
                // entry.
                string recs = jo["message"].ToString().Replace("(DEFAULT)", "");
                // An empty list gets no leading separator. A non-empty list gets a trailing
                // separator before the new name is added.
                if (0 < recs.Length && !recs.EndsWith(commonFunction.CELL_SEPARATOR))
                {
                    recs += commonFunction.CELL_SEPARATOR;
                }
                processor.save_database(recs + name + "(DEFAULT)" + commonFunction.CELL_SEPARATOR);
            }

            ((dlg_TMPL2)Tag).result = RESULT_OK;
            ((dlg_TMPL2)Tag).Close();
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            ((dlg_TMPL2)Tag).Close();
        }
    }
}
