/*
 * Edits a membership card record held as a LitJson object, either adding one or more new cards or
 * updating an existing one, inside a host dialog that the host puts in the control's Tag. On Load
 * the member types are fetched first, then the buttons are laid out and wired, then in modify mode
 * the fields are filled from the record, which needs the type list already loaded. The type
 * combo's items are built from that list in the same order, so its SelectedIndex is also an index
 * into the list. Text-change handlers check numbers as they are typed, and the OK button checks
 * everything again, writes the fields back into the record and passes it to processor to save.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LitJson;
using CommonClass;


namespace evdarix
{
    public partial class huiyuanka_modify : UserControl
    {
        #region 公开类型
        /// <summary>
        /// Mode values for the constructor; with any other value init does nothing and the OK
        /// button skips both save branches yet still sets RESULT_OK and closes the dialog.
        /// </summary>
        public const int TYPE_ADD = 1;
        public const int TYPE_MODIFY = 2;
        /// <summary>
        /// 用于添加会员卡表识符为添加成功
        /// </summary>
        public const int RESULT_OK = 1;
        #endregion

        #region 私有变量
        private int type = TYPE_ADD;
        /// <summary>
        /// Member type records from processor; entry i matches item i of the type combo, which is
        /// what lets SelectedIndex index this list.
        /// </summary>
        private List<JsonData> huiyuantypes = new List<JsonData>();
        /// <summary>
        /// The constructor replaces this default with the caller's object, so the OK button's field
        /// writes land in that same object.
        /// </summary>
        private LitJson.JsonData hyk_js = new LitJson.JsonData();
        #endregion

        #region 自定义函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="_hyk_js">如果type为TYPE_MODIFY，则_hyk_js装载着要修改的会员卡信息</param>
        /// <param name="_type">指示添加会员卡还是修改会员卡 值为 TYPE_ADD 或 TYPE_MODIFY</param>
        public huiyuanka_modify(JsonData _hyk_js, int _type)
        {
            // Must run first, because the lines below set Tag, Text and events on the controls it
            // creates.
            InitializeComponent();

            type = _type;
            hyk_js = _hyk_js;


            // The card box Tag is true only while the box has focus and decides whether
            // TextChanged looks the number up; the combo Tag must also hold a bool, since
            // SelectedIndexChanged unboxes it.
            tb_huiyuankahao.Tag = false;
            cbb_huiyuantype.Tag = false;

            // Default state for a new card; the state list is only filled on the first click, and
            // the OK button saves this Text as it stands.
            cbb_state.Text = "正常";

            //监控某些东西的值是否改变
            tb_zhekou.Enter += new EventHandler(tb_cannotchange_TextChanged);
            // Entering the discount or credit box, which is only possible while it is enabled,
            // shows a warning and moves focus to the sort box, so these values normally come from
            // the member type.
            tb_touzhierdu.Enter += new EventHandler(tb_cannotchange_TextChanged);
            
        }
        /// <summary>
        /// 加载、布局控件
        /// </summary>
        public void loadControls()
        {
            // Sizes come from ctlLayout.getLength; the buttons are placed against their Parent,
            // which is this control.
            int screen_margin = ctlLayout.getLength(15);
            int btn_width = ctlLayout.getLength(150);
            int btn_height = ctlLayout.getLength(30);
          

            btn_cancel.setText(Properties.Resources.sub_inuptText_quxiao);
            btn_cancel.Width = btn_width;
            btn_cancel.Height = btn_height;
            // Puts Cancel in the bottom-left corner, one margin in from the left and bottom edges;
            // OK mirrors it at the bottom-right.
            btn_cancel.Top = btn_cancel.Parent.Height - btn_cancel.Height - screen_margin;
            btn_cancel.Left = screen_margin;
            btn_cancel.setBg(Properties.Resources.btn_gray, Properties.Resources.btn_gray_down, Properties.Resources.btn_gray_cover);
            // Click handlers are attached here, so this method must run only once per instance or
            // each click would run its handler twice.
            btn_cancel.Click += new EventHandler(btn_cancel_Click);

            btn_ok.setText(Properties.Resources.sub_inuptText_queding);
            btn_ok.Width = btn_width;
            btn_ok.Height = btn_height;
            btn_ok.Top = btn_ok.Parent.Height - btn_ok.Height - screen_margin;
            btn_ok.Left = btn_ok.Parent.Width - btn_ok.Width - screen_margin;
            btn_ok.setBg(Properties.Resources.btn_green, Properties.Resources.btn_green_down, Properties.Resources.btn_green_cover);
            btn_ok.Click += new EventHandler(btn_ok_Click);

            btn_read.setText(Properties.Resources.conzhi_duka);
            btn_read.Width = btn_width;
            btn_read.Height = btn_height;
            // Centres the read button vertically on the card box and puts it one margin to the
            // right of it.
            btn_read.Top = tb_huiyuankahao.Top + (tb_huiyuankahao.Height - btn_read.Height) / 2;
            btn_read.Left = tb_huiyuankahao.Right + ctlLayout.getLength(15);
            btn_read.setBg(Properties.Resources.btn_gray, Properties.Resources.btn_gray_down, Properties.Resources.btn_gray_cover);
            btn_read.Click += new EventHandler(btn_read_Click);
        }
        /// <summary>
        /// 通过形参得到的初始化值
        /// </summary>
        private void init()
        {
            // Only modify mode needs start values; add mode keeps the designer defaults and the
            // state set in the constructor.
            if (TYPE_MODIFY == type)
            {
                // A modify edits one card, so the count row is hidden.
                lb_count.Visible = tb_count.Visible = lb_count_thishi.Visible = false;
                tb_paixuid.Text = hyk_js["paixuid"].ToString();

                // If no type has the record's typeid, the combo stays unselected and OK refuses to
                // save until a type is picked.
                for (int i = 0; i < huiyuantypes.Count; i++)
                {
                    if (huiyuantypes[i]["typeid"].ToString() == hyk_js["typeid"].ToString())
                    {
                        // The combo is otherwise filled only on the first click, so fill it here
                        // without dropping it down; setting SelectedIndex on an empty list would
                        // throw.
                        if (0 >= cbb_huiyuantype.Items.Count)
                        {
                            cbb_huiyunatype_Clicked(false);
                        }
                        // This fires SelectedIndexChanged, which copies the type's defaults into
                        // discount, points and maybe money and credit; the lines below then
                        // overwrite them with the record's values, so this order must stay.
                        cbb_huiyuantype.SelectedIndex = i;
                        break;
                    }
                }
                // The card box's TextChanged returns in modify mode, so loading the number does
                // not trigger the existence lookup.
                tb_huiyuankahao.Text = hyk_js["kahao"].ToString();
                cbb_state.Text = hyk_js["state"].ToString();
                tb_jifen.Text = hyk_js["jifen"].ToString();
                tb_money.Text = hyk_js["jinger"].ToString();
                tb_touzhierdu.Text = hyk_js["touzhierdu"].ToString();
                tb_zhekou.Text = hyk_js["zhekou"].ToString();
                tb_beizhu.Text = hyk_js["beizhu"].ToString();

                // The card number cannot change in modify mode; a disabled box also cannot take
                // focus, so its Enter and Leave lookups do not run.
                btn_read.Enabled = tb_huiyuankahao.Enabled = false;
            }
        }
        /// <summary>
        /// 确认
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            //设置数据的完整性，包括可为空而不为空，用户名是否存在，或卡号是否存在
            //==检查输入
            if (TYPE_ADD == type)
            {
                // Count is only checked when adding; bad text resets the box to 1 before
                // returning.
                try
                {
                    Int32.Parse(this.tb_count.Text.Trim());
                }
                catch
                {
                    MessageBox.Show(this, Properties.Resources.huiyuanka_modify_btn_ok_Click_shushuzi, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                    this.tb_count.Focus();
                    this.tb_count.Text = "1";
                    return;
                }
            }
            // Both tests matter: text typed into the combo with no item selected is refused.
            if (0 >= cbb_huiyuantype.Text.Trim().Length || 0 > cbb_huiyuantype.SelectedIndex)
            {
                MessageBox.Show(this, Properties.Resources.huiyuanka_modify_btn_ok_Click_xuanzeleixing);
                return;
            }
            // Each field is written into the record right after it passes, so a later failure
            // leaves the earlier fields already changed in the record.
            hyk_js["typeid"] = huiyuantypes[cbb_huiyuantype.SelectedIndex]["typeid"];
            if (0 >= tb_huiyuankahao.Text.Trim().Length)
            {
                MessageBox.Show(this, Properties.Resources.congzhi_btn_ok_Click_shuhuiyuankahao);
                tb_huiyuankahao.Focus();
                return;
            }
            hyk_js["kahao"] = tb_huiyuankahao.Text.Trim();

            //检查折扣
            if (!zhekouCheck())
            {
                // Discount must be a whole number from 0 to 100; for example 85 passes while 120
                // or 8.5 fails and the box is cleared. It is stored as trimmed text.
                tb_zhekou.Focus();
                tb_zhekou.SelectAll();
                MessageBox.Show(this, Properties.Resources.huiyuan_modify_btn_ok_Click_zhekoulu, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                tb_zhekou.Clear();
                return;
            }
            hyk_js["zhekou"] = tb_zhekou.Text.Trim();

            //检查积分
            try
            {
                // Points only need to parse as an Int32 and are stored back as text, not as a
                // number.
                Int32.Parse(tb_jifen.Text.Trim());
            }
            catch
            {
                MessageBox.Show(this, Properties.Resources.huiyuan_modify_btn_ok_Click_shujifen, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                tb_jifen.Focus();
                tb_jifen.Clear();
                return;
            }
            hyk_js["jifen"] = tb_jifen.Text.Trim();


            // Money and credit are checked and saved only when the credit box is Visible; whether
            // it is Enabled is not consulted, so disabled boxes are still parsed and written.
            if (tb_touzhierdu.Visible)
            {
                //检查投资额度
                try
                {
                    Int32.Parse(tb_touzhierdu.Text.Trim());
                }
                catch
                {
                    MessageBox.Show(this, Properties.Resources.huiyuan_modify_btn_ok_Click_shutouzhie, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                    tb_touzhierdu.Focus();
                    tb_touzhierdu.Clear();
                    return;
                }
                hyk_js["touzhierdu"] = tb_touzhierdu.Text.Trim();

                //检查金额
                try
                {
                    Int32.Parse(tb_money.Text.Trim());
                }
                catch
                {
                    MessageBox.Show(this, Properties.Resources.huiyuan_modify_btn_ok_Click_shujine, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                    tb_money.Focus();
                    tb_money.Clear();
                    return;
                }
                hyk_js["jinger"] = tb_money.Text.Trim();
            }
            hyk_js["paixuid"] = tb_paixuid.Text.Trim();
            hyk_js["state"] = cbb_state.Text.Trim();
            hyk_js["beizhu"] = tb_beizhu.Text.Trim();

            //如果是加，则加
            if (TYPE_ADD == type)
            {
                // addHuiyuanka gets the count as text; 2 means saved, 3 means the card number
                // already exists, and both non-success cases keep the dialog open.
                int _result = processor.addHuiyuanka(tb_count.Text.Trim(), hyk_js);
                if (2 == _result)
                {
                    MessageBox.Show(this, Properties.Resources.huiyuanka_modify_btn_ok_Click_tianjiahuiyuanchenggong);
                }
                else if (3 == _result)
                {
                    MessageBox.Show(this, Properties.Resources.huiyuanka_modify_btn_ok_Click_huiyuanka + tb_huiyuankahao.Text + Properties.Resources.huiyuanka_modify_btn_ok_Click_cunzai);
                    tb_huiyuankahao.Focus();
                    tb_huiyuankahao.SelectAll();
                    return;
                }
                else//查询错误或 2 和 3 之外的数值
                {
                    MessageBox.Show(this, Properties.Resources.huiyuanka_modify_btn_ok_Click_tianjiahuiyuanshibai);
                    return;
                }
            }
            //如果是修改，则修改
            else if (TYPE_MODIFY == type)
            {
                int _result = processor.modifyHuiyuanka(hyk_js);
                // Only 2 counts as success; only a successful save falls through to set the host
                // dialog's result and close it, and Tag must hold the host's dlg_TMPL2 or the cast
                // throws.
                if (2 == _result)
                {
                    MessageBox.Show(this, Properties.Resources.huiyuanka_modify_btn_ok_Click_xiugaihuiyuanka + tb_huiyuankahao.Text + Properties.Resources.huiyuan_modify_btn_ok_Click_chenggong);
                }
                else
                {
                    MessageBox.Show(this, Properties.Resources.huiyuanka_modify_btn_ok_Click_xiugaihuiyuanka + tb_huiyuankahao.Text + Properties.Resources.huiyuan_modify_btn_ok_Click_shibai);
                    return;
                }
            }

            ((dlg_TMPL2)this.Tag).result = RESULT_OK;
            ((dlg_TMPL2)this.Tag).Close();
        }

        /// <summary>
        /// 折扣检查
        /// </summary>
        /// <returns>0~100,true :else false</returns>
        private bool zhekouCheck()
        {
            try
            {
                // Convert.ToInt32 throws on empty, non-numeric or out-of-range text, which the
                // catch turns into false; for example "0" and "100" give true, "101" and "" give
                // false.
                int zhekou = Convert.ToInt32(tb_zhekou.Text);
                if (0 <= zhekou && 100 >= zhekou)
                {
                    return true;
                }
            }
            catch
            {
            }
            return false;
        }
        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_cancel_Click(object sender, EventArgs e)
        {
            ((dlg_TMPL2)this.Tag).Close();
        }
        #endregion


        #region 当前控件自动生成的函数

        private void huiyuanka_modify_Load(object sender, EventArgs e)
        {
            // Types must load before init, which looks up the record's typeid in them.
            loadHuiyuanTypes();
            loadControls();
            init();
        }


        /// <summary>
        /// 读卡
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_read_Click(object sender, EventArgs e)
        {
            // Only shows a message; the designer starts this button hidden.
            MessageBox.Show(this, Properties.Resources.congzhi_btn_read_Click_meiyoudukashibei, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
        }
        /// <summary>
        /// 不能改变的对象的值得检查
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tb_cannotchange_TextChanged(object sender, EventArgs e)
        {
            // Wired to Enter rather than to text changes; moving focus to the sort box keeps the
            // user out of the box.
            MessageBox.Show(this, Properties.Resources.huiyuan_modify_tb_cannotchange_TextChanged_bunenggaizhekou, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
            this.tb_paixuid.Focus();
            return;
        }

        /// <summary>
        /// 会员类型
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbb_huiyuantype_Click(object sender, EventArgs e)
        {
            // A user click fills the list if needed and opens it.
            cbb_huiyunatype_Clicked(true);
        }
        private void cbb_huiyunatype_Clicked(bool isDroppedDown)
        {
            // Items are added once; later calls return without opening the list.
            if (0 < cbb_huiyuantype.Items.Count)//若有了，则返回，解决依旧执行到项目用的问题
            {
                return;
            }
            cbb_huiyuantype.Items.Clear();

            List<string> typenames = new List<string>();
            foreach (JsonData js in huiyuantypes)
            {
                // Names are added in list order, keeping combo index equal to list index.
                typenames.Add(js["typename"].ToString());
            }
            cbb_huiyuantype.Items.AddRange(typenames.ToArray());
            cbb_huiyuantype.DroppedDown = isDroppedDown;
        }
        private void loadHuiyuanTypes()
        {
            huiyuantypes.Clear();
            // Negative means the fetch failed; zero means there are no types, leaving the combo
            // empty so OK refuses; a positive count shows nothing.
            int _result = processor.getHuiyuanleixing("", ref huiyuantypes);
            if (0 > _result)
            {
                MessageBox.Show(this, Properties.Resources.huiyuan_modify_loadHuiyuanTypes_huoqushibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                return;
            }
            else if (0 == _result)
            {
                MessageBox.Show(this, Properties.Resources.huiyuan_modify_loadHuiyuanTypes_meiyouhuiyuanleixing, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
            }
        }

        private void cbb_huiyuantype_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Covers a selection change raised before the list was filled.
            if (0 >= cbb_huiyuantype.Items.Count)
            {
                cbb_huiyuantype.Items.Clear();

                List<string> typenames = new List<string>();
                foreach (JsonData js in huiyuantypes)
                {
                    typenames.Add(js["typename"].ToString());
                }
                cbb_huiyuantype.Items.AddRange(typenames.ToArray());
            }

            // A true Tag skips a single change and resets itself.
            if ((bool)cbb_huiyuantype.Tag)
            {
                cbb_huiyuantype.Tag = false;
                return;
            }
            // An index outside the items, such as -1, changes nothing.
            if (0 > this.cbb_huiyuantype.SelectedIndex || this.cbb_huiyuantype.Items.Count <= this.cbb_huiyuantype.SelectedIndex)
            {
                //不处理
            }
            else
            {
                // Exact, case-sensitive match on "TRUE"; for example a type with chushijinger 200
                // puts 200 in the money box. Other types disable the boxes but keep their old
                // text.
                if ("TRUE" == huiyuantypes[cbb_huiyuantype.SelectedIndex]["flag_hasmoney"].ToString())
                {
                    tb_money.Enabled = true;
                    tb_touzhierdu.Enabled = true;
                    tb_money.Text = huiyuantypes[cbb_huiyuantype.SelectedIndex]["chushijinger"].ToString();
                    tb_touzhierdu.Text = huiyuantypes[cbb_huiyuantype.SelectedIndex]["touzhierdu"].ToString();
                }
                else//如果没有金额和投资额度
                {
                    tb_money.Enabled = false;
                    tb_touzhierdu.Enabled = false;
                }
                // Discount and points are always replaced, so picking another type overwrites any
                // edits to them.
                tb_zhekou.Text = huiyuantypes[cbb_huiyuantype.SelectedIndex]["zhekou"].ToString();
                tb_jifen.Text = huiyuantypes[cbb_huiyuantype.SelectedIndex]["chushijifen"].ToString();
            }
        }

        private void tb_huiyuankahao_Leave(object sender, EventArgs e)
        {
            // Clearing the flag before the lookup lets later text set from code be checked; empty
            // text is looked up too.
            tb_huiyuankahao.Tag = false;
            loadHuiyuanka(tb_huiyuankahao.Text.Trim());
        }
        private void tb_huiyuankahao_Enter(object sender, EventArgs e)
        {
            // While the box has focus, typing does not run a lookup on each keystroke.
            tb_huiyuankahao.Tag = true;
        }

        private void tb_huiyuankahao_TextChanged(object sender, EventArgs e)
        {
            // A lookup on text change happens only in add mode while the box lacks focus, that is
            // when the text is set from code.
            if ((bool)tb_huiyuankahao.Tag||TYPE_MODIFY == type)
            {
                return;
            }
            loadHuiyuanka(tb_huiyuankahao.Text.Trim());
        }
        private void loadHuiyuanka(string kahao)
        {
            List<JsonData> huiyuanka_infos = new List<JsonData>();
            // Negative is an error; positive means a card with this number exists and the user is
            // sent back to the box; zero shows nothing.
            int _result = processor.getHuiyuanka(kahao, ref huiyuanka_infos);

            if (0 > _result)
            {
                MessageBox.Show(this, Properties.Resources.fr_JieZhang_tb_huiyuan_Leave_huoquhuiyuankashibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                return;
            }
            else if (0 < _result)
            {
                MessageBox.Show(this, Properties.Resources.huiyuanka_modify_loadHuiyuanka_huiyuankacunzai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                tb_huiyuankahao.Focus();
                tb_huiyuankahao.SelectAll();
            }
        }
        private void cbb_state_Click(object sender, EventArgs e)
        {
            // The first click adds the two states; later clicks return here.
            if (0 < cbb_state.Items.Count)//若有了，则返回，解决依旧执行到项目用的问题
            {
                return;
            }
            string[] states = new string[]{  "正常"
                                            ,"停用"
            };

            cbb_state.Items.AddRange(states);

            // DropDownList limits the choice to the two entries; before the first click the combo
            // accepts free text.
            cbb_state.DropDownStyle = ComboBoxStyle.DropDownList;
            cbb_state.DroppedDown = true;
        }

        /// <summary>
        /// 公共的整数检查
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tb_int_TextChanged(object sender, EventArgs e)
        {
            // Shared by count, points, balance and credit limit. Any text that is not a whole
            // number, apart from an empty box or a lone sign still being typed, shows the message
            // and empties the box.
            string partial = ((TextBox)sender).Text;
            // Empty text and a lone minus pass so a negative number can be typed, for example
            // "-5"; "12a" or a value beyond the Int32 range is cleared. Clearing raises
            // TextChanged again with empty text, which returns here.
            if (partial == "" || partial == "-")
            {
                return;
            }
            try
            {
                Convert.ToInt32(((TextBox)sender).Text);
            }
            catch
            {
                ((TextBox)sender).Focus();
                ((TextBox)sender).SelectAll();
                MessageBox.Show(this, Properties.Resources.huiyuanka_modify_tb_int_TextChanged_shuzhengshu, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                ((TextBox)sender).Clear();
            }
        }

        private void tb_zhekou_TextChanged(object sender, EventArgs e)
        {
            // Empty text is allowed so the box can be cleared; unlike the integer handler, a lone
            // minus fails here.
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
        /// 卡号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tb_huiyuankahao_KeyUp(object sender, KeyEventArgs e)
        {
            // Pressing Return looks the number up without leaving the box; empty numbers are
            // skipped.
            if (Keys.Return == e.KeyCode)
            {
                if (0 >= tb_huiyuankahao.Text.Trim().Length)
                {
                    return;
                }
                tb_huiyuankahao.SelectAll();
                loadHuiyuanka(tb_huiyuankahao.Text.Trim());
            }
        }


        #endregion
    }
}
