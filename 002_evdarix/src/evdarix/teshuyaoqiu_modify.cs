using System;
using System.Windows.Forms;
using CommonClass;

namespace evdarix
{
    /// <summary>
    /// Add (TYPE_ADD) or rename (TYPE_MODIFY) one special request, hosted in a dlg_TMPL2 that is
    /// reached through Tag. The dialog result is RESULT_OK only after the server saved it.
    /// </summary>
    public partial class teshuyaoqiu_modify : UserControl
    {
        public const int TYPE_ADD = 1;
        public const int TYPE_MODIFY = 2;

        public const int RESULT_OK = 1;

        private string teshuyaoqiu_id = string.Empty;
        private string teshuyaoqiu_name = string.Empty;
        private int type = TYPE_ADD;

        public teshuyaoqiu_modify(string _id, string _name, int _type)
        {
            InitializeComponent();

            teshuyaoqiu_id = _id;
            teshuyaoqiu_name = _name;
            type = _type;
        }

        private void teshuyaoqiu_modify_Load(object sender, EventArgs e)
        {
            loadControls();

            tb_name.Text = teshuyaoqiu_name;
        }

        private void loadControls()
        {
            int offset = ctlLayout.getLength(15);
            int width = ctlLayout.getLength(150);
            int height = ctlLayout.getLength(30);

            btn_cancel.setText(Properties.Resources.sub_inuptText_quxiao);
            btn_cancel.Width = width;
            btn_cancel.Height = height;
            btn_cancel.Top = btn_cancel.Parent.Height - btn_cancel.Height - offset;
            btn_cancel.Left = offset;
            btn_cancel.setBg(Properties.Resources.btn_gray, Properties.Resources.btn_gray_down, Properties.Resources.btn_gray_cover);
            btn_cancel.Click += new EventHandler(btn_cancel_Click);

            btn_ok.setText(Properties.Resources.sub_inuptText_queding);
            btn_ok.Width = width;
            btn_ok.Height = height;
            btn_ok.Top = btn_cancel.Top;
            btn_ok.Left = btn_ok.Parent.Width - btn_ok.Width - offset;
            btn_ok.setBg(Properties.Resources.btn_green, Properties.Resources.btn_green_down, Properties.Resources.btn_green_cover);
            btn_ok.Click += new EventHandler(btn_ok_Click);
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            string name = tb_name.Text.Trim();
            if (0 >= name.Length)
            {
                MessageBox.Show(this, Properties.Resources.teshuyaoqiu_modify_btn_ok_Click_shuruteshuyaoqiu, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                tb_name.Focus();
                return;
            }

            if (TYPE_ADD == type)
            {
                // 2 is saved, 3 means the same request already exists; anything else failed.
                int ret = processor.addTeshuyaoqiu(name);
                if (2 == ret)
                {
                    MessageBox.Show(this, Properties.Resources.sub_SheZhi_Te_v2_xinzengyaoqiu + name + Properties.Resources.huiyuan_modify_btn_ok_Click_chenggong);
                }
                else if (3 == ret)
                {
                    MessageBox.Show(this, Properties.Resources.fr_XiaoShouShouYing_teshuyaoqiu + "[" + name + Properties.Resources.huiyuanka_modify_btn_ok_Click_cunzai);
                    tb_name.Focus();
                    tb_name.SelectAll();
                    return;
                }
                else
                {
                    MessageBox.Show(this, Properties.Resources.sub_SheZhi_Te_v2_xinzengyaoqiu + name + Properties.Resources.huiyuan_modify_btn_ok_Click_shibai);
                    return;
                }
            }
            else if (TYPE_MODIFY == type)
            {
                // The server counts the request's own name as a duplicate, so an unchanged name is
                // not sent: the dialog closes as if cancelled.
                if (name == teshuyaoqiu_name)
                {
                    ((dlg_TMPL2)this.Tag).Close();
                    return;
                }

                int ret = processor.modifyTeshuyaoqiu(teshuyaoqiu_id, name);
                if (2 == ret)
                {
                    MessageBox.Show(this, Properties.Resources.sub_SheZhi_Te_v2_xiugaiyaoqiu + name + Properties.Resources.huiyuan_modify_btn_ok_Click_chenggong);
                }
                else if (3 == ret)
                {
                    MessageBox.Show(this, Properties.Resources.fr_XiaoShouShouYing_teshuyaoqiu + "[" + name + Properties.Resources.huiyuanka_modify_btn_ok_Click_cunzai);
                    tb_name.Focus();
                    tb_name.SelectAll();
                    return;
                }
                else
                {
                    MessageBox.Show(this, Properties.Resources.sub_SheZhi_Te_v2_xiugaiyaoqiu + name + Properties.Resources.huiyuan_modify_btn_ok_Click_shibai);
                    return;
                }
            }

            ((dlg_TMPL2)this.Tag).result = RESULT_OK;
            ((dlg_TMPL2)this.Tag).Close();
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            ((dlg_TMPL2)this.Tag).Close();
        }
    }
}
