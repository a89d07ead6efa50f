/*
 * A user control that adds or edits one member-type record held in a LitJson JsonData object. On
 * Load it disables the money group, fills the text boxes from the record in modify mode, and lays
 * out the two bottom buttons. TextChanged handlers check numeric fields as the user types. The OK
 * click validates the fields again in order and writes each value back into the same JsonData as
 * it passes. It then calls processor.addHuiyuanleixing or processor.modifyHuiyuanleixing and, on
 * success, reports RESULT_OK to the dlg_TMPL2 kept in Tag and closes it.
 */
using System;
using System.Windows.Forms;
using CommonClass;
using LitJson;

namespace evdarix
{
    public partial class huiyuanleixing_modify : UserControl
    {
        //操作类型 1<增加> 2<修改>
        public const int TYPE_ADD = 1;
        public const int TYPE_MODIFY = 2;

        //返回值
        public const int RESULT_OK = 1;

        /// <summary>
        /// The caller's record. Edits are written into this object in place, so the caller sees
        /// them even when saving is later rejected.
        /// </summary>
        private JsonData huiyuantype_js;
        /// <summary>
        /// Chooses the add or modify path. It starts as TYPE_ADD.
        /// </summary>
        private int type = 1;

        /// <summary>
        /// In modify mode the record must hold every key that loadControls reads. Tag must later
        /// hold a dlg_TMPL2, because both button handlers cast it.
        /// </summary>
        public huiyuanleixing_modify(JsonData _huiyuantype, int _type)
        {
            InitializeComponent();

            huiyuantype_js = _huiyuantype;
            type = _type;
        }

        //--------------------------------------------------

        #region Controls Event

        //窗口加载
        private void huiyuanleixing_modify_Load(object sender, EventArgs e)
        {
            loadControls();
        }


        //--------------------------------------------------------------
        //					    功能函数
        //--------------------------------------------------------------

        //初始化
        private void loadControls()
        {
            // The money group starts disabled. Setting cb_congzhi.Checked to true below raises
            // CheckedChanged, which enables it. Setting it to false when it is already false
            // raises nothing, so the group stays disabled.
            setGbMoneyVisiable(false);
            //数据初化
            if (type == TYPE_MODIFY)
            {
                tb_typename.Text = huiyuantype_js["typename"].ToString();
                tb_chushijifen.Text = huiyuantype_js["chushijifen"].ToString();
                tb_xiaofeijinger.Text = huiyuantype_js["xiaofeijinger"].ToString();
                tb_xiaofeijifen.Text = huiyuantype_js["xiaofeijifen"].ToString();
                tb_zhekou.Text = huiyuantype_js["zhekou"].ToString();
                tb_touzhierdu.Text = huiyuantype_js["touzhierdu"].ToString();
                tb_chushijinger.Text = huiyuantype_js["chushijinger"].ToString();
                
                // Matches the form written on save, where a bool's ToString is upper-cased to
                // "TRUE" or "FALSE".
                if ("TRUE" == huiyuantype_js["flag_hasmoney"].ToString())
                {
                    cb_congzhi.Checked = true;
                }
                else
                {
                    cb_congzhi.Checked = false;
                }
                tb_xuhao.Text = huiyuantype_js["paixuid"].ToString();
            }
            
            // All three sizes go through ctlLayout.getLength, so the buttons scale the same way as
            // the rest of the layout.
            int offset = CommonClass.ctlLayout.getLength(15);
            int width=CommonClass.ctlLayout.getLength(150);
            int height = CommonClass.ctlLayout.getLength(30);

            btn_cancel.setText( Properties.Resources.sub_inuptText_quxiao );
            btn_cancel.Width = width;
            btn_cancel.Height = height;
            // Parent is this control, because InitializeComponent added the button to Controls.
            // The cancel button sits offset pixels above the bottom edge and offset pixels from
            // the left.
            btn_cancel.Top = btn_cancel.Parent.Height - btn_cancel.Height - offset;
            btn_cancel.Left = offset;
            btn_cancel.setBg(Properties.Resources.btn_gray, Properties.Resources.btn_gray_down, Properties.Resources.btn_gray_cover);
            btn_cancel.Click += new EventHandler(btn_cancel_Click);

            btn_ok.setText( Properties.Resources.sub_inuptText_queding);
            btn_ok.Width = width;
            btn_ok.Height = height;
            // Cancel is positioned first, so OK copies its Top and both buttons share one bottom
            // row; OK is then right-aligned with the same offset.
            btn_ok.Top = btn_cancel.Top;
            btn_ok.Left = btn_ok.Parent.Width - btn_ok.Width - offset;
            btn_ok.setBg(Properties.Resources.btn_green, Properties.Resources.btn_green_down, Properties.Resources.btn_green_cover);
            btn_ok.Click += new EventHandler(btn_ok_Click);
            
        }

        //提交数据
        private void btn_ok_Click(object sender, EventArgs e)
        {
            //类型名
            if (tb_typename.Text.Trim().Length <= 0)
            {
                MessageBox.Show(this, Properties.Resources.huiyuanleixing_modify_btn_ok_Click_shuleixingming);
                tb_typename.Focus();
                return;
            }

            // Each field is stored as its trimmed text, straight after it passes its check. A
            // failure further down leaves the fields already checked written into the record.
            huiyuantype_js["typename"] = tb_typename.Text.Trim();

            //初始积分
            try
            {
                // The parse result is discarded. It only tests the text, and the record keeps the
                // string.
                decimal.Parse(tb_chushijifen.Text.Trim());
            }
            catch
            {
                MessageBox.Show(this, Properties.Resources.huiyuanleixing_modify_btn_ok_Click_jifenshushuzi, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                tb_chushijifen.Focus();
                // Clear raises TextChanged with empty text, which the live handler ignores, so no
                // second message appears.
                tb_chushijifen.Clear();
                return ;
            }

            huiyuantype_js["chushijifen"] = tb_chushijifen.Text.Trim();

            //消费额
            try
            {
                decimal.Parse(tb_xiaofeijinger.Text.Trim());
            }
            catch
            {
                MessageBox.Show(this, Properties.Resources.huiyuanleixing_modify_btn_ok_Click_xiaofeieshushuzi, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                tb_xiaofeijinger.Focus();
                tb_xiaofeijinger.Clear();
                return ;
            }

            huiyuantype_js["xiaofeijinger"] = tb_xiaofeijinger.Text.Trim();

            //消费积分
            try
            {
                decimal.Parse(tb_xiaofeijifen.Text.Trim());
            }
            catch
            {
                MessageBox.Show(this, Properties.Resources.huiyuanleixing_modify_btn_ok_Click_xiaofeijifenshushuzi, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                tb_xiaofeijifen.Focus();
                tb_xiaofeijifen.Clear();
                return;
            }

            huiyuantype_js["xiaofeijifen"] = tb_xiaofeijifen.Text.Trim();

            //折扣
            if (!zhekouCheck())
            {
                tb_zhekou.Focus();
                tb_zhekou.SelectAll();
                MessageBox.Show(this, Properties.Resources.huiyuan_modify_btn_ok_Click_zhekoulu, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                tb_zhekou.Clear();
                return;
            }

            huiyuantype_js["zhekou"] = tb_zhekou.Text.Trim();

            //资金
            if (cb_congzhi.Checked)
            {
                //透支额度
                try
                {
                    // The two money fields are checked only when the box is ticked, but they are
                    // stored further down in either case.
                    decimal.Parse(tb_touzhierdu.Text.Trim());
                }
                catch
                {
                    MessageBox.Show(this, Properties.Resources.huiyuan_modify_btn_ok_Click_shutouzhie, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                    tb_touzhierdu.Focus();
                    tb_touzhierdu.Clear();
                    return ;
                }

                //初始金额
                try
                {
                    // Unlike the other fields, this one must be a whole number. For example,
                    // "12.5" passes the live decimal check but is rejected here.
                    int.Parse(tb_chushijinger.Text.Trim());
                }
                catch
                {
                    MessageBox.Show(this, Properties.Resources.huiyuan_modify_btn_ok_Click_shujine, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                    tb_chushijinger.Focus();
                    tb_chushijinger.Clear();
                    return ;
                }
            }
            
            huiyuantype_js["touzhierdu"] = tb_touzhierdu.Text.Trim();
            huiyuantype_js["chushijinger"] = tb_chushijinger.Text.Trim();
            huiyuantype_js["flag_hasmoney"] = cb_congzhi.Checked.ToString().ToUpper();

            //排序id
            huiyuantype_js["paixuid"] = tb_xuhao.Text.Trim();


            // For any type other than the two constants, both calls are skipped and control falls
            // through to closing with RESULT_OK.
            if (type == TYPE_ADD)
            {
                int ret = processor.addHuiyuanleixing(huiyuantype_js);

                // A return of 2 is treated as success and goes on to close the dialog. A return of
                // 3 shows a message with the type name in brackets and keeps the dialog open. Any
                // other value shows the failure message and also keeps it open.
                if (ret == 2)
                {
                    MessageBox.Show(this, Properties.Resources.huiyuanleixing_modify_btn_ok_Click_tianjiahuiyuanleixing + huiyuantype_js["typename"].ToString() + Properties.Resources.huiyuan_modify_btn_ok_Click_chenggong);
                }
                else if (ret == 3)
                {
                    MessageBox.Show(this, Properties.Resources.sub_HuiYuan_huiyuan_getorders_huiyuanleixing + "[" + huiyuantype_js["typename"].ToString() + Properties.Resources.huiyuanka_modify_btn_ok_Click_cunzai);
                    return;
                }
                else
                {
                    MessageBox.Show(this, Properties.Resources.huiyuanleixing_modify_btn_ok_Click_tianjiahuiyuanleixing + huiyuantype_js["typename"].ToString() + Properties.Resources.huiyuan_modify_btn_ok_Click_shibai);
                    return;
                }
            }
            else if (type == TYPE_MODIFY)
            {
                // The same return-code handling as the add branch.
                int ret_update = processor.modifyHuiyuanleixing(huiyuantype_js);

                if (ret_update == 2)
                {
                    MessageBox.Show(this, Properties.Resources.huiyuanleixing_modify_btn_ok_Click_xiugaihuiyuanleixing + huiyuantype_js["typename"].ToString() + Properties.Resources.huiyuan_modify_btn_ok_Click_chenggong);
                }
                else if (ret_update == 3)
                {
                    MessageBox.Show(this, Properties.Resources.sub_HuiYuan_huiyuan_getorders_huiyuanleixing + "[" + huiyuantype_js["typename"].ToString() + Properties.Resources.huiyuanka_modify_btn_ok_Click_cunzai);
                    return;
                }
                else
                {
                    MessageBox.Show(this, Properties.Resources.huiyuanleixing_modify_btn_ok_Click_xiugaihuiyuanleixing + huiyuantype_js["typename"].ToString() + Properties.Resources.huiyuan_modify_btn_ok_Click_shibai);
                    return;
                }
            }

            ((dlg_TMPL2)this.Tag).result = RESULT_OK;
            ((dlg_TMPL2)this.Tag).Close();
            
        }

        //取消
        private void btn_cancel_Click(object sender, EventArgs e)
        {
            ((dlg_TMPL2)this.Tag).Close();

        }

        /// <summary>
        /// Shared by the initial-points, spend-amount, spend-points, overdraft and initial-amount
        /// boxes. Despite its name, it accepts any decimal, such as "3.5".
        /// </summary>
        private void tb_int_TextChanged(object sender, EventArgs e)
        {
            string partial = ((TextBox)sender).Text;
            // These partial entries cannot be parsed yet, but they can become valid numbers. This
            // early return also absorbs the TextChanged event raised by Clear() below, which stops
            // the handler from looping.
            if (partial == "" || partial == "-" || partial == "." || partial == "-.")
            {
                return;
            }
            try
            {
                // This runs on every edit, so any text that is not a decimal is rejected, apart
                // from an empty box or a lone sign or point still being typed. The text is selected
                // before the message appears and is cleared after it.
                decimal.Parse(((TextBox)sender).Text);
            }
            catch
            {
                ((TextBox)sender).Focus();
                ((TextBox)sender).SelectAll();
                MessageBox.Show(this, Properties.Resources.diancai_qingshurushuzi, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                ((TextBox)sender).Clear();
            }
        }

        /// <summary>
        /// Checks the discount on every edit. For example, typing "1", "10" and then "100" passes
        /// at each step, while adding another "0" gives "1000", which fails, and the box is
        /// cleared.
        /// </summary>
        private void tb_zhekou_TextChanged(object sender, EventArgs e)
        {
            // Empty text covers both a box the user has emptied and the TextChanged event raised
            // by Clear() below.
            if (((TextBox)sender).Text.Length == 0)
            {
                return;
            }
            if (!zhekouCheck())
            {
                ((TextBox)sender).Focus();
                ((TextBox)sender).SelectAll();
                MessageBox.Show(this, Properties.Resources.huiyuanka_modify_tb_int_TextChanged_shuzhengshu, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                ((TextBox)sender).Clear();
            }
        }

        /// <summary>
        /// Convert.ToInt32 throws on empty text, decimals or non-numeric text. Each of these is
        /// caught and gives false, as does any value outside 0 to 100 inclusive.
        /// </summary>
        private bool zhekouCheck()
        {
            try
            {
                int zk = System.Convert.ToInt32(tb_zhekou.Text);

                if (0 <= zk && zk <= 100)
                {
                    return true;
                }
            }
            catch
            { }

            return false;
        }

        /// <summary>
        /// Ticking the box enables the overdraft and initial-amount fields, and unticking it
        /// disables them. Their text is kept either way.
        /// </summary>
        private void cb_congzhi_CheckedChanged(object sender, EventArgs e)
        {
            setGbMoneyVisiable(((CheckBox)sender).Checked);
        }

        /// <summary>
        /// Only Enabled changes here. Despite the name, the group stays visible.
        /// </summary>
        private void setGbMoneyVisiable(bool visiable)
        {
            gb_money.Enabled = visiable;
        }
        #endregion

    }
}
