using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonClass;
using LitJson;

namespace evdarix
{
    /// <summary>
    /// Add (TYPE_ADD) or modify (TYPE_MODIFY) one dish category. A first-level category has only
    /// a number and a name; a second-level one (level2) also belongs to a first-level category,
    /// which is chosen here. Hosted in a dlg_TMPL2 reached through Tag; RESULT_OK only after a
    /// save.
    /// </summary>
    public partial class cailei_detail : UserControl
    {
        public const int TYPE_ADD = 1;
        public const int TYPE_MODIFY = 2;

        public const int RESULT_OK = 1;

        private JsonData foodtype_js;
        private int type = TYPE_ADD;
        private bool isLevel2 = false;
        /// <summary>
        /// Parallel to cbb_dalei.Items: index i holds the i-th first-level category.
        /// </summary>
        private List<JsonData> dalei_lst = new List<JsonData>();

        /// <param name="_foodtype">A record with the keys of the foodtype class. When adding,
        /// its sjdlId may already name the parent category.</param>
        public cailei_detail(JsonData _foodtype, int _type, bool _level2)
        {
            InitializeComponent();

            foodtype_js = _foodtype;
            type = _type;
            isLevel2 = _level2;
        }

        private void cailei_detail_Load(object sender, EventArgs e)
        {
            loadControls();

            tb_bianhao.Text = foodtype_js[foodtype.sjclCode].ToString();
            tb_name.Text = foodtype_js[foodtype.sjclName].ToString();

            // The parent choice only exists for second-level categories.
            lb_dalei.Visible = cbb_dalei.Visible = isLevel2;
            if (isLevel2)
            {
                loadDalei();
            }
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

        /// <summary>
        /// Fills the parent list with the first-level categories and selects the record's
        /// current parent, if any.
        /// </summary>
        private void loadDalei()
        {
            List<JsonData> lst = new List<JsonData>();
            int ret = processor.getFoodType("", "1", ref lst);
            if (0 > ret)
            {
                MessageBox.Show(this, Properties.Resources.caiping_detail_ccb_foodtype_Click_caileijiazaishibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                return;
            }

            string parentid = foodtype_js[foodtype.sjdlId].ToString();
            dalei_lst.Clear();
            cbb_dalei.Items.Clear();
            foreach (JsonData item in lst)
            {
                dalei_lst.Add(item);
                cbb_dalei.Items.Add(item[foodtype.sjclName].ToString());
                if (parentid == item[foodtype.sjclId].ToString())
                {
                    cbb_dalei.SelectedIndex = cbb_dalei.Items.Count - 1;
                }
            }
            cbb_dalei.DropDownStyle = ComboBoxStyle.DropDownList;
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            string code = tb_bianhao.Text.Trim();
            string name = tb_name.Text.Trim();
            if (0 >= code.Length)
            {
                MessageBox.Show(this, Properties.Resources.cailei_detail_btn_ok_Click_meiyoubianhao, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                tb_bianhao.Focus();
                return;
            }
            if (0 >= name.Length)
            {
                MessageBox.Show(this, Properties.Resources.cailei_detail_btn_ok_Click_meiyoucaileiming, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                tb_name.Focus();
                return;
            }
            string parentid = foodtype_js[foodtype.sjdlId].ToString();
            if (isLevel2)
            {
                if (0 > cbb_dalei.SelectedIndex)
                {
                    MessageBox.Show(this, Properties.Resources.cailei_detail_btn_ok_Click_xuanzeyijicailei, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                    cbb_dalei.Focus();
                    return;
                }
                parentid = dalei_lst[cbb_dalei.SelectedIndex][foodtype.sjclId].ToString();
            }

            // A new record is sent, so the caller's record (a tree node's data) is left as it was
            // if the save fails. Id, path and discount flag are carried over unchanged.
            JsonData ft = new JsonData();
            ft[foodtype.sjclId] = foodtype_js[foodtype.sjclId].ToString();
            ft[foodtype.sjclCode] = code;
            ft[foodtype.sjclName] = name;
            ft[foodtype.sjdlId] = parentid;
            ft[foodtype.layer] = isLevel2 ? "2" : "1";
            ft[foodtype.path] = foodtype_js[foodtype.path].ToString();
            ft[foodtype.isDiscount] = foodtype_js[foodtype.isDiscount].ToString();

            int ret;
            string action;
            if (TYPE_MODIFY == type)
            {
                action = Properties.Resources.cailei_detail_btn_ok_Click_xiugaicailei;
                ret = processor.modifyFoodType(ft);
            }
            else
            {
                action = Properties.Resources.cailei_detail_btn_ok_Click_tianjiacailei;
                ret = processor.addFoodType(ft);
            }

            // 2 is saved and 3 means another category already has the number or the name.
            if (2 == ret)
            {
                MessageBox.Show(this, action + name + Properties.Resources.huiyuan_modify_btn_ok_Click_chenggong);
            }
            else if (3 == ret)
            {
                MessageBox.Show(this, Properties.Resources.cailei_detail_btn_ok_Click_cailei + "[" + code + " " + name + Properties.Resources.huiyuanka_modify_btn_ok_Click_cunzai);
                return;
            }
            else
            {
                MessageBox.Show(this, action + name + Properties.Resources.huiyuan_modify_btn_ok_Click_shibai);
                return;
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
