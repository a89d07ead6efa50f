using System;
using System.Windows.Forms;
using CommonClass;

namespace evdarix
{
    /// <summary>
    /// Add (TYPE_ADD) or rename (TYPE_MODIFY) one special request (tuicailiyou_modify: one return
    /// reason), hosted in a dlg_TMPL2 that is
    /// reached through Tag. The dialog result is RESULT_OK only after the server saved it.
    /// </summary>
    public partial class teshuyaoqiu_modify : UserControl
    {
        public const int TYPE_ADD = 1;
        public const int TYPE_MODIFY = 2;

        public const int RESULT_OK = 1;

        /// <summary>
        /// The name passed in fills the text box at Load and is what the unchanged-name check
        /// compares against.
        /// </summary>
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
            // The buttons are placed from the control's Width and Height as they are at Load.
            loadControls();

            tb_name.Text = teshuyaoqiu_name;
        }

        private void loadControls()
        {
            // Cancel goes bottom-left and OK bottom-right, each offset from the edges. Taking the
            // lengths as 15, 150 and 30 on the 400×140 control: Top = 140 - 30 - 15 = 95, OK Left
            // = 400 - 150 - 15 = 235.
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
            // Copies Cancel's Top, so Cancel must be placed first.
            btn_ok.Top = btn_cancel.Top;
            btn_ok.Left = btn_ok.Parent.Width - btn_ok.Width - offset;
            btn_ok.setBg(Properties.Resources.btn_green, Properties.Resources.btn_green_down, Properties.Resources.btn_green_cover);
            btn_ok.Click += new EventHandler(btn_ok_Click);
        }

        //这一项的名称、提示、新增和修改的请求（退菜理由的对话框改写这些）
        protected virtual string itemName { get { return Properties.Resources.fr_XiaoShouShouYing_teshuyaoqiu; } }
        protected virtual string emptyNameMessage { get { return Properties.Resources.teshuyaoqiu_modify_btn_ok_Click_shuruteshuyaoqiu; } }
        protected virtual string addText { get { return Properties.Resources.sub_SheZhi_Te_v2_xinzengyaoqiu; } }
        protected virtual string modifyText { get { return Properties.Resources.sub_SheZhi_Te_v2_xiugaiyaoqiu; } }
        /// <summary>
        /// Subclasses swap the request here. The result must follow the codes read in btn_ok_Click.
        /// </summary>
        protected virtual int add(string name) { return processor.addTeshuyaoqiu(name); }
        protected virtual int modify(string id, string name) { return processor.modifyTeshuyaoqiu(id, name); }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Whitespace-only input counts as empty. The trimmed text is compared with the
            // untrimmed name passed in, so a name with surrounding spaces is always sent, even
            // when unchanged.
            string name = tb_name.Text.Trim();
            if (0 >= name.Length)
            {
                MessageBox.Show(this, emptyNameMessage, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                tb_name.Focus();
                return;
            }

            if (TYPE_ADD == type || TYPE_MODIFY == type)
            {
                // The server counts the item's own name as a duplicate, so an unchanged name is
                // not sent: the dialog closes as if cancelled.
                if (TYPE_MODIFY == type && name == teshuyaoqiu_name)
                {
                    ((dlg_TMPL2)this.Tag).Close();
                    return;
                }

                // 2 is saved, 3 means the same name already exists; anything else failed.
                string text = TYPE_ADD == type ? addText : modifyText;
                int ret = TYPE_ADD == type ? add(name) : modify(teshuyaoqiu_id, name);
                if (2 == ret)
                {
                    MessageBox.Show(this, text + name + Properties.Resources.huiyuan_modify_btn_ok_Click_chenggong);
                }
                else if (3 == ret)
                {
                    MessageBox.Show(this, itemName + "[" + name + Properties.Resources.huiyuanka_modify_btn_ok_Click_cunzai);
                    tb_name.Focus();
                    tb_name.SelectAll();
                    // The dialog stays open with the name selected for correction.
                    return;
                }
                else
                {
                    MessageBox.Show(this, text + name + Properties.Resources.huiyuan_modify_btn_ok_Click_shibai);
                    return;
                }
            }

            ((dlg_TMPL2)this.Tag).result = RESULT_OK;
            ((dlg_TMPL2)this.Tag).Close();
        }

        /// <summary>
        /// Closes without setting result, so the caller sees no save.
        /// </summary>
        private void btn_cancel_Click(object sender, EventArgs e)
        {
            ((dlg_TMPL2)this.Tag).Close();
        }
    }
}
