/*
 * Edits one member record held as a LitJson object, either creating it (TYPE_ADD) or changing it
 * (TYPE_MODIFY), inside a dialog host that the caller stores in this control's Tag. On load, the
 * member types are fetched into a list whose order matches the type combo items; in modify mode,
 * the form is then filled from the record. Card-number, phone and ID-number events query the
 * processor to detect cards or members already in use and copy their values into the form. Two Tag
 * flags and the flag_isload field coordinate these events so that text set by code does not
 * trigger the checks meant for typing. The OK button validates the fields in order, writes them
 * back into the same JsonData and calls addHuiyuan or modifyHuiyuan.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace evdarix
{
    public partial class huiyuan_modify : UserControl
    {
        public const int TYPE_ADD = 1;
        public const int TYPE_MODIFY = 2;
        /// <summary>
        /// Mode passed to the constructor, compared against TYPE_ADD and TYPE_MODIFY throughout;
        /// any other value skips both the init fill and both save branches.
        /// </summary>
        int type = 1;

        /// <summary>
        /// Written into the host dialog's result only after a successful add or modify, so the
        /// caller can tell saving from cancelling.
        /// </summary>
        public const int RESULT_OK = 1;

        /// <summary>
        /// True only while huiyuan_modify_Load runs; the text-check handlers and the occupied-card
        /// dialog in loadHuiyuanka consult it, so values filled by code are not treated as user
        /// edits.
        /// </summary>
        private bool flag_isload = false;

        /// <summary>
        /// Member-type records from processor.getHuiyuanleixing. Combo item i is built from entry
        /// i, so SelectedIndex doubles as an index into this list.
        /// </summary>
        List<LitJson.JsonData> huiyuantypes = new List<LitJson.JsonData>();
        /// <summary>
        /// Holds the reference passed by the caller, so btn_ok_Click writes its fields straight
        /// into the caller's object.
        /// </summary>
        LitJson.JsonData huiyuan_js = new LitJson.JsonData();
        public huiyuan_modify(int _type, LitJson.JsonData _huiyuan_js)
        {
            InitializeComponent();

            huiyuan_js = _huiyuan_js;
            type = _type;
            //是否更改过会员卡号，是否更改了类型
            tb_huiyuankahao.Tag = false;
            // Both Tags are later cast to bool in event handlers, so they must hold a bool before
            // any such event fires; a null Tag would throw on unboxing.
            cbb_huiyuantype.Tag = false;

            cbb_state.Text = "正常";

            // Attached to Enter rather than TextChanged: putting focus in the discount or
            // overdraft box shows a message and moves focus away, so those values change only
            // through type or card selection.
            tb_zhekou.Enter += new EventHandler(tb_cannotchange_TextChanged);
            tb_touzhierdu.Enter+=new EventHandler(tb_cannotchange_TextChanged);
        }
        private void tb_cannotchange_TextChanged(object sender, EventArgs e)
        {
            // init sets these boxes' Text during load; without this guard a focus change during
            // loading could pop the message.
            if (flag_isload) { return; }//加载过程中不要考虑以下

            MessageBox.Show(this, Properties.Resources.huiyuan_modify_tb_cannotchange_TextChanged_bunenggaizhekou, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
            // Moving focus elsewhere is what blocks typing into the box that was entered.
            tb_paixuid.Focus();
        }
        private void huiyuan_modify_Load(object sender, EventArgs e)
        {
            // Order matters: types must be loaded before init, which looks up the member's typeid
            // in huiyuantypes, and flag_isload must stay true until init has set every field.
            flag_isload = true;

            loadHuiyuanTypes();
            loadControls();

            init();

            flag_isload = false;
        }
        /// <summary>
        /// Sizes and places the three label-buttons and attaches their Click handlers. It reads
        /// Parent.Height and Parent.Width, so it must run after the buttons have been added to this
        /// control, as they are in InitializeComponent.
        /// </summary>
        public void loadControls()
        {
            // Every pixel size goes through ctlLayout.getLength, and the results are used only as
            // scaled sizes here.
            int spaceSize_xuhao = CommonClass.ctlLayout.getLength(15);//间隔尺寸
            int size_btn_w = CommonClass.ctlLayout.getLength(150);//确定、返回等按钮尺寸
            int size_btn_h = CommonClass.ctlLayout.getLength(30);
            int size_btn_dkh = CommonClass.ctlLayout.getLength(100);//读会员卡号
            int size_btn_dkh_h = CommonClass.ctlLayout.getLength(25);


            btn_cancel.setText(Properties.Resources.sub_inuptText_quxiao);
            btn_cancel.Width = size_btn_w;
            btn_cancel.Height = size_btn_h;
            // Cancel sits at the bottom-left and OK at the bottom-right, each inset by the same
            // spacing from the control's edges.
            btn_cancel.Top = btn_cancel.Parent.Height - btn_cancel.Height - spaceSize_xuhao;
            btn_cancel.Left = spaceSize_xuhao;
            btn_cancel.setBg(Properties.Resources.btn_gray, Properties.Resources.btn_gray_down, Properties.Resources.btn_gray_cover);
            btn_cancel.Click += new EventHandler(btn_cancel_Click);

            btn_ok.setText(Properties.Resources.sub_inuptText_queding);
            btn_ok.Width = size_btn_w;
            btn_ok.Height = size_btn_h;
            btn_ok.Top = btn_ok.Parent.Height - btn_ok.Height - spaceSize_xuhao;
            btn_ok.Left = btn_ok.Parent.Width - btn_ok.Width - spaceSize_xuhao;
            btn_ok.setBg(Properties.Resources.btn_green, Properties.Resources.btn_green_down, Properties.Resources.btn_green_cover);

            btn_ok.Click += new EventHandler(btn_ok_Click);


            btn_selectHuiYuanKa.setText(Properties.Resources.huiyuan_modify_duhuiyuanka);
            btn_selectHuiYuanKa.Width = size_btn_dkh;
            btn_selectHuiYuanKa.Height = size_btn_dkh_h;
            // Vertically centred on the card-number box: top of the box plus half the height
            // difference, then placed to its right.
            btn_selectHuiYuanKa.Top = tb_huiyuankahao.Top + (tb_huiyuankahao.Height - btn_selectHuiYuanKa.Height) / 2;
            btn_selectHuiYuanKa.Left = tb_huiyuankahao.Right + CommonClass.ctlLayout.getLength(15);
            btn_selectHuiYuanKa.setBg(Properties.Resources.btn_gray, Properties.Resources.btn_gray_down, Properties.Resources.btn_gray_cover);

            btn_selectHuiYuanKa.Click += new EventHandler(btn_selectHuiYuanKa_Click);

        }

        /// <summary>
        /// Fills the form from huiyuan_js in modify mode only; add mode keeps the designer
        /// defaults. The type is selected before jifen, jinger, touzhierdu and zhekou are written,
        /// because selecting a type loads that type's defaults into those boxes and the member's
        /// own values must overwrite them.
        /// </summary>
        private void init()
        {
            if (TYPE_MODIFY == type)
            {
                tb_paixuid.Text = huiyuan_js["paixuid"].ToString();
                tb_telnum.Text = huiyuan_js["telnum"].ToString();
                tb_shengfenzhen.Text = huiyuan_js["shengfenzhen"].ToString();
                for (int i = 0; i < huiyuantypes.Count; i++)
                {
                    if (huiyuantypes[i]["typeid"].ToString() == huiyuan_js["typeid"].ToString())
                    {
                        // The type combo is filled lazily on first click, so it may still be empty
                        // here; setting SelectedIndex on an empty combo would throw.
                        if (0 >= cbb_huiyuantype.Items.Count)
                        {
                            cbb_huiyunatype_Clicked(false);
                        }
                        cbb_huiyuantype.SelectedIndex = i;
                        break;
                    }
                }
                tb_name.Text = huiyuan_js["name"].ToString();
                cbb_sex.Text = huiyuan_js["sex"].ToString();
                try
                {
                    string borthday = huiyuan_js["borthday"].ToString();
                    // If the stored birthday contains the weekday marker from resources after the
                    // first character, only the text before it is parsed; any parse failure leaves
                    // the picker unchanged through the empty catch.
                    int pos = borthday.IndexOf(Properties.Resources.huiyuan_modify_xingqi);
                    if (0 < pos)
                    {
                        dtp_borthday.Text = DateTime.Parse(borthday.Substring(0, pos)).ToString(CommonClass.commonDefine.dateTime_formatString_day);
                    }
                    else
                    {
                        dtp_borthday.Text = DateTime.Parse(borthday).ToString(CommonClass.commonDefine.dateTime_formatString_day);
                    }
                }
                catch
                {
                }
                tb_danwei.Text = huiyuan_js["danwei"].ToString();
                tb_addr.Text = huiyuan_js["addr"].ToString();
                tb_qq.Text = huiyuan_js["qq"].ToString();
                tb_weibo.Text = huiyuan_js["weibo"].ToString();
                tb_email.Text = huiyuan_js["email"].ToString();
                // The card box is not focused here, so its Tag is false and this assignment raises
                // TextChanged, which runs loadHuiyuanka while flag_isload is still true.
                tb_huiyuankahao.Text = huiyuan_js["kahao"].ToString();
                cbb_state.Text = huiyuan_js["state"].ToString();
                tb_jifen.Text = huiyuan_js["jifen"].ToString();
                tb_money.Text = huiyuan_js["jinger"].ToString();
                tb_touzhierdu.Text = huiyuan_js["touzhierdu"].ToString();
                tb_zhekou.Text = huiyuan_js["zhekou"].ToString();
                tb_beizhu.Text = huiyuan_js["beizhu"].ToString();

                // The card number of an existing member is shown but locked after filling.
                tb_huiyuankahao.Enabled = false;
            }
        }

        /// <summary>
        /// Checks run in a fixed order and each failure shows a message and returns. Fields already
        /// validated are written into huiyuan_js before later checks run, so they stay in the
        /// object on an early return.
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            if (0 >= tb_telnum.Text.Trim().Length)
            {
                MessageBox.Show(this, Properties.Resources.huiyuan_modify_btn_ok_Click_shushoujihao);
                tb_telnum.Focus();
                return;
            }

            huiyuan_js["telnum"] = tb_telnum.Text.Trim();
            huiyuan_js["shengfenzhen"] = tb_shengfenzhen.Text.Trim();

            if (0 >= cbb_huiyuantype.Text.Trim().Length)
            {
                MessageBox.Show(this, Properties.Resources.huiyuan_modify_btn_ok_Click_xuanzeleixing);
                return;
            }
            // Uses the selected index to pick the stored typeid; this relies on combo items
            // matching huiyuantypes index for index.
            huiyuan_js["typeid"] = huiyuantypes[cbb_huiyuantype.SelectedIndex]["typeid"];

            if (0 >= tb_name.Text.Trim().Length)
            {
                MessageBox.Show(this, Properties.Resources.huiyuan_modify_btn_ok_Click_shuhuiyuanming);
                tb_name.Focus();
                return;
            }
            huiyuan_js["name"] = tb_name.Text.Trim();


            if (0 >= tb_huiyuankahao.Text.Trim().Length)
            {
                MessageBox.Show(this, Properties.Resources.congzhi_btn_ok_Click_shuhuiyuankahao);
                tb_huiyuankahao.Focus();
                return;
            }
            huiyuan_js["kahao"] = tb_huiyuankahao.Text.Trim();



            //折扣
            if (!zhekouCheck())
            {
                // Focus and SelectAll precede the message, then Clear empties the box; the
                // resulting empty text makes tb_zhekou_TextChanged return at once.
                tb_zhekou.Focus();
                tb_zhekou.SelectAll();
                MessageBox.Show(this, Properties.Resources.huiyuan_modify_btn_ok_Click_zhekoulu, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                tb_zhekou.Clear();
                return;
            }
            huiyuan_js["zhekou"] = tb_zhekou.Text.Trim();


            //积分
            try { decimal.Parse(tb_jifen.Text.Trim()); }
            catch
            {
                MessageBox.Show(this, Properties.Resources.huiyuan_modify_btn_ok_Click_shujifen, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                tb_jifen.Focus();
                tb_jifen.Clear();
                return;
            }
            huiyuan_js["jifen"] = tb_jifen.Text.Trim();

            //金额
            if (tb_touzhierdu.Visible)
            {
                try { decimal.Parse(tb_touzhierdu.Text.Trim()); }
                catch
                {
                    MessageBox.Show(this, Properties.Resources.huiyuan_modify_btn_ok_Click_shutouzhie, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                    tb_touzhierdu.Focus();
                    tb_touzhierdu.Clear();
                    return;
                }

                huiyuan_js["touzhierdu"] = tb_touzhierdu.Text.Trim();

                try { decimal.Parse(tb_money.Text.Trim()); }
                catch
                {
                    MessageBox.Show(this, Properties.Resources.huiyuan_modify_btn_ok_Click_shujine, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                    tb_money.Focus();
                    tb_money.Clear();
                    return;
                }
                huiyuan_js["jinger"] = tb_money.Text.Trim();
            }
            // The remaining fields are copied without validation; the birthday is taken as the
            // picker's text, in its yyyy-MM-dd custom format.
            huiyuan_js["state"] = cbb_state.Text.Trim();

            huiyuan_js["addr"] = tb_addr.Text.Trim();
            huiyuan_js["borthday"] = dtp_borthday.Text;
            huiyuan_js["danwei"] = tb_danwei.Text.Trim();
            huiyuan_js["email"] = tb_email.Text.Trim();
            huiyuan_js["paixuid"] = tb_paixuid.Text.Trim();
            huiyuan_js["qq"] = tb_qq.Text.Trim();
            huiyuan_js["sex"] = cbb_sex.Text.Trim();
            huiyuan_js["weibo"] = tb_weibo.Text.Trim();
            huiyuan_js["beizhu"] = tb_beizhu.Text.Trim();

            //添加
            if (TYPE_ADD == type)
            {
                // Return code 2 means success and 3 a duplicate member; any other value is a
                // failure. Only success falls through to close the dialog.
                int addret = processor.addHuiyuan(huiyuan_js);
                if (2 == addret)
                {
                    MessageBox.Show(this, Properties.Resources.huiyuan_modify_btn_ok_Click_tianjiahuiyuan + tb_name.Text + Properties.Resources.huiyuan_modify_btn_ok_Click_chenggong);
                }
                else if (3 == addret)
                {
                    MessageBox.Show(this, Properties.Resources.huiyuan_modify_btn_ok_Click_huiyuancunzai);
                    return;
                }
                else
                {
                    MessageBox.Show(this, Properties.Resources.huiyuan_modify_btn_ok_Click_tianjiahuiyuan + tb_name.Text + Properties.Resources.huiyuan_modify_btn_ok_Click_shibai);
                    return;
                }
            }
            //修改
            if (TYPE_MODIFY == type)
            {
                // Same code scheme as adding, except that 3 is reported with the
                // already-registered message.
                int ret = processor.modifyHuiyuan(huiyuan_js);
                if (2 == ret)
                {
                    MessageBox.Show(this, Properties.Resources.huiyuan_modify_btn_ok_Click_xiugaihuiyuan + tb_name.Text + Properties.Resources.huiyuan_modify_btn_ok_Click_chenggong);

                }
                else if (3 == ret)
                {
                    MessageBox.Show(this, Properties.Resources.huiyuan_modify_btn_ok_Click_yizhuce);
                    return;
                }
                else
                {
                    MessageBox.Show(this, Properties.Resources.huiyuan_modify_btn_ok_Click_xiugaihuiyuan + tb_name.Text + Properties.Resources.huiyuan_modify_btn_ok_Click_shibai);
                    return;
                }
            }


            ((dlg_TMPL2)this.Tag).result = RESULT_OK;
            ((dlg_TMPL2)this.Tag).Close();
            return;
        }

        /// <summary>
        /// Closes without touching the host's result, which the caller reads as not saved.
        /// </summary>
        private void btn_cancel_Click(object sender, EventArgs e)
        {
            ((dlg_TMPL2)this.Tag).Close();
        }
        private void btn_selectHuiYuanKa_Click(object sender, EventArgs e)
        {
            MessageBox.Show(this, Properties.Resources.huiyuan_modify_btn_selectHuiYuanKa_Click_meiyoudukaqi, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
        }

        /// <summary>
        /// 验证15或18位身份证是否正确
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        private bool CheckIDCard(String Id)
        {
            // Dispatches on length only: 18 and 15 characters go to their checkers and every other
            // length fails.
            if (Id.Length == 18)
            {
                //18位身份证
                return CheckIDCard18(Id);
            }
            else if (Id.Length == 15)
            {
                //15位身份证
                return CheckIDCard15(Id);
            }
            else
            {
                //身份证号码不是15位也不是18位
                return false;
            }
        }

        /// <summary>
        /// 验证18位身份证是否正确
        /// 算法：
        /// 十七位数字本体码权重=(7,9,10,5,8,4,2,1,6,3,7,9,10,5,8,4,2)，
        /// 加权求和,然后除以11取余数，再做一下对应： 
        /// 余数=(0,1,2,3,4,5,6,7,8,9,10)，
        /// 校验码=(1,0,X,9,8,7,6,5,4,3,2)
        /// 
        /// 法二：
        /// (1)将前面的身份证号码17位数分别乘以不同的系数。从第一位到第十七位的系数分别为：7－9－10—5－8－4—2—1—6—3—7—9—10—5—8—4—2
        /// (2)将这17位数字和系数相乘的结果相加。
        /// (3)用加出来和除以11，看余数是多少？
        /// (4)余数只可能有0—1—2—3—4—5---6—7—8—9—10这11个数字。其分别对应的最后一位身份证的号码为1－0—X-9—8—7—6—5—4—3—2。
        /// (5)通过上面得知如果余数是3，就会在身份证的第18位数字上出现的是9。如果对应的数字是2，身份证的最后一位号码就是X。
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        private bool CheckIDCard18(String Id)
        {
            long n = 0;

            // First check: the 17 leading characters parse as a number of at least 10^16, so they
            // are all digits with no leading zero. Second: the whole string with x or X replaced
            // by 0 parses, so the last character is a digit or x.
            if (long.TryParse(Id.Remove(17), out n) == false ||
                n < Math.Pow(10, 16) ||
                long.TryParse(Id.Replace('x', '0').Replace('X', '0'), out n) == false)
            {
                return false;
            }
            // Two-digit prefixes joined by x. IndexOf on the first two characters accepts any
            // prefix found at any position, e.g. a number starting 11 is found at index 0.
            string address = "11x22x35x44x53x12x23x36x45x54x13x31x37x46x61x14x32x41x50x62x15x33x42x51x63x21x34x43" +
                "x52x64x65x71x81x82x91";
            if (address.IndexOf(Id.Remove(2)) == -1)
            {
                return false;
            }

            // Turns the eight birth digits into a dashed date before parsing, e.g. 19900101
            // becomes 199001-01 after the first Insert and 1990-01-01 after the second.
            string birth = Id.Substring(6, 8).Insert(6, "-").Insert(4, "-");
            DateTime time = new DateTime();
            if (DateTime.TryParse(birth, out time) == false)
            {
                return false;
            }

            // Check characters indexed by the remainder 0 to 10; lowercase x, to match the
            // lowercased last character at the comparison below.
            string[] QuanZhongArray = "1,0,x,9,8,7,6,5,4,3,2".Split(new char[] { ',' });
            string[] value = "7,9,10,5,8,4,2,1,6,3,7,9,10,5,8,4,2".Split(new char[] { ',' });

            char[] nums = Id.Remove(17).ToCharArray();

            int QuanZhong = 0;

            // Weighted sum of the first 17 digits. With all seventeen digits 1 the weights add up
            // to 100, and 100 mod 11 is 1, so the expected last character is 0.
            for (int i = 0; i < 17; i++)
            {
                QuanZhong = QuanZhong + int.Parse(value[i]) * int.Parse(nums[i].ToString());
            }

            int result = -1;

            // DivRem is used only for the remainder; a non-negative sum gives 0 to 10, a valid
            // index into the 11 check characters.
            Math.DivRem(QuanZhong, 11, out result);

            if (QuanZhongArray[result] != Id.Substring(17, 1).ToLower())
            {
                return false;
            }

            return true;
        }

        private bool CheckIDCard15(String Id)
        {
            long n = 0;
            // All 15 characters must be digits and the value must be at least 10^14, so there is
            // no leading zero; no check character is verified for this length.
            if (long.TryParse(Id, out n) == false || n < Math.Pow(10, 14))
            {
                return false;
            }
            string address = "11x22x35x44x53x12x23x36x45x54x13x31x37x46x61x14x32x41x50x62x15x33x42x51x63x21x34" +
                "x43x52x64x65x71x81x82x91";
            if (address.IndexOf(Id.Remove(2)) == -1)
            {
                return false;
            }

            // Six birth digits become a two-digit-year date, e.g. 900101 becomes 9001-01 and then
            // 90-01-01, which DateTime.TryParse must accept.
            string birth = Id.Substring(6, 6).Insert(4, "-").Insert(2, "-");
            DateTime time = new DateTime();
            if (DateTime.TryParse(birth, out time) == false)
            {
                return false;
            }

            return true;
        }

        private void cbb_huiyuantype_Click(object sender, EventArgs e)
        {
            cbb_huiyunatype_Clicked(true);
        }
        /// <summary>
        /// Fills the type combo from huiyuantypes once and keeps the list's order; later calls
        /// return at once because items exist. The drop-down opens only when the user clicked, not
        /// when called from code.
        /// </summary>
        private void cbb_huiyunatype_Clicked(bool isDroppedDown)
        {
            if (0 < cbb_huiyuantype.Items.Count) { return; }
            cbb_huiyuantype.Items.Clear();

            List<string> names = new List<string>();
            foreach (LitJson.JsonData li in huiyuantypes)
            {
                names.Add(li["typename"].ToString());
            }
            cbb_huiyuantype.Items.AddRange(names.ToArray());

            cbb_huiyuantype.DroppedDown = isDroppedDown;
        }

        /// <summary>
        /// A negative return reports a failed fetch and zero reports that no types exist; in both
        /// cases the combo stays empty.
        /// </summary>
        private void loadHuiyuanTypes()
        {
            huiyuantypes.Clear();

            int ret = processor.getHuiyuanleixing("", ref huiyuantypes);
            if (0 > ret)
            {
                MessageBox.Show(this, Properties.Resources.huiyuan_modify_loadHuiyuanTypes_huoqushibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                return;
            }
            if (0 == ret)
            {
                MessageBox.Show(this, Properties.Resources.huiyuan_modify_loadHuiyuanTypes_meiyouhuiyuanleixing, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
            }
        }

        /// <summary>
        /// Rebuilds the items if they are missing, then either skips once, when loadHuiyuanka set
        /// the Tag flag, or copies the chosen type's defaults into the form. Type defaults replace
        /// discount and points; amount and overdraft are filled only for types whose flag_hasmoney
        /// is TRUE, otherwise those boxes are just disabled.
        /// </summary>
        private void cbb_huiyuantype_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (0 >= cbb_huiyuantype.Items.Count)
            {
                cbb_huiyuantype.Items.Clear();

                List<string> names = new List<string>();
                foreach (LitJson.JsonData li in huiyuantypes)
                {
                    names.Add(li["typename"].ToString());
                }
                cbb_huiyuantype.Items.AddRange(names.ToArray());
            }

            // Clearing the flag here makes the skip apply to exactly one selection change.
            if (true == (bool)cbb_huiyuantype.Tag)
            {
                cbb_huiyuantype.Tag = false;
                return;//从数据库切换选择显示的，不要再次修改和判断
            }

            // Guards against no selection (-1) or an index beyond the items before indexing
            // huiyuantypes.
            if (0 > cbb_huiyuantype.SelectedIndex || cbb_huiyuantype.Items.Count <= cbb_huiyuantype.SelectedIndex) { return; }

            if ("TRUE" == huiyuantypes[cbb_huiyuantype.SelectedIndex]["flag_hasmoney"].ToString())
            {
                tb_money.Enabled = true;
                tb_touzhierdu.Enabled = true;
                tb_money.Text = huiyuantypes[cbb_huiyuantype.SelectedIndex]["chushijinger"].ToString();
                tb_touzhierdu.Text = huiyuantypes[cbb_huiyuantype.SelectedIndex]["touzhierdu"].ToString();
            }
            else
            {
                tb_money.Enabled = false;
                tb_touzhierdu.Enabled = false;
            }
            tb_zhekou.Text = huiyuantypes[cbb_huiyuantype.SelectedIndex]["zhekou"].ToString();
            tb_jifen.Text = huiyuantypes[cbb_huiyuantype.SelectedIndex]["chushijifen"].ToString();
        }

        /// <summary>
        /// Clears the focus flag first so that the lookup below and any later code-set text go
        /// through TextChanged lookups again.
        /// </summary>
        private void tb_huiyuankahao_Leave(object sender, EventArgs e)
        {
            tb_huiyuankahao.Tag = false;//改回标记
            loadHuiyuanka(tb_huiyuankahao.Text.Trim());
        }
        private void tb_huiyuankahao_Enter(object sender, EventArgs e)
        {
            // While the box has focus, TextChanged does not look up every keystroke; the lookup
            // happens on Leave or on the Return key.
            tb_huiyuankahao.Tag = true;
        }

        private void tb_huiyuankahao_TextChanged(object sender, EventArgs e)
        {
            if (true == (bool)tb_huiyuankahao.Tag) { return; }//如果被点击过离开后，输入内容判断会掉，避免这种情形，要重点击离开
            loadHuiyuanka(tb_huiyuankahao.Text.Trim());
        }
        /// <summary>
        /// Looks up a card number first as an existing member's card, then as an unbound card, and
        /// copies the found record's points, discount, state, note, type and money into the form. A
        /// member holding the card in add mode, or a different member in modify mode outside
        /// loading, asks through a dialog first and clears the box unless the dialog returns 1.
        /// </summary>
        private void loadHuiyuanka(string kahao)
        {
            // An empty number would match every member and card.
            if (0 >= kahao.Length) { return; }
            //先读
            List<LitJson.JsonData> huiyuans = new List<LitJson.JsonData>();
            // Only the card number is passed; phone and ID arguments are empty.
            int ret = processor.getHuiyuan("", "", kahao, ref huiyuans);
            if (0 > ret)
            {
                MessageBox.Show(this, Properties.Resources.fr_JieZhang_tb_huiyuan_Leave_huoquhuiyuankashibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                return;
            }
            if (0 == ret)
            {
                // Reuses the same list; a positive return falls through the empty branches below
                // to copy from the card record.
                ret = processor.getHuiyuanka(kahao, ref huiyuans);
                if (0 > ret)
                {
                    MessageBox.Show(this, Properties.Resources.fr_JieZhang_tb_huiyuan_Leave_huoquhuiyuankashibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                    return;
                }

                if (TYPE_ADD == type)
                {
                    if (0 == ret)
                    {
                        return;
                    }
                    else if (0 < ret)
                    {
                    }
                }
                else if (TYPE_MODIFY == type)
                {
                    if (0 == ret)
                    {
                        return;
                    }
                    else if (0 < ret)
                    {
                    }

                }
            }
            else if (0 < ret)
            {
                if (TYPE_ADD == type)
                {
                    // The dialog shows the occupying member's card; returning 1 continues and
                    // overwrites the form with that member's values.
                    if (1 != dlg_TMPL2.load_dlg(this, new huiyuankainfo(huiyuans[0]), Properties.Resources.huiyuan_modify_kabeizhanyong))
                    {
                        // Tag is true around Clear so the empty text does not start another
                        // lookup, then set false again.
                        tb_huiyuankahao.Tag = true;//表示曾编辑
                        tb_huiyuankahao.Focus();
                        tb_huiyuankahao.Clear();
                        tb_huiyuankahao.Tag = false;//改回标记
                        return;//退出
                    }
                    //对话，是否要保存
                }
                else if (TYPE_MODIFY == type)
                {
                    // During loading the record found is normally the member being edited, so no
                    // dialog is shown and its values are copied in.
                    if (false == flag_isload)
                    {
                        // Compares member ids so a member's own card does not count as occupied.
                        if (huiyuan_js["huiyuanid"].ToString() != huiyuans[0]["huiyuanid"].ToString())
                        {
                            if (1 != dlg_TMPL2.load_dlg(this, new huiyuankainfo(huiyuans[0]), Properties.Resources.huiyuan_modify_kabeizhanyong))
                            {
                                tb_huiyuankahao.Tag = true;//表示曾编辑
                                tb_huiyuankahao.Focus();
                                tb_huiyuankahao.Clear();
                                tb_huiyuankahao.Tag = false;//改回标记
                                return;//退出
                            }
                            //对话，是否要保存
                        }
                    }
                }
            }

            // Reached with at least one record in huiyuans; only the first one is used.
            tb_jifen.Text = huiyuans[0]["jifen"].ToString();
            tb_zhekou.Text = huiyuans[0]["zhekou"].ToString();
            cbb_state.Text = huiyuans[0]["state"].ToString();
            tb_beizhu.Text = huiyuans[0]["beizhu"].ToString();

            // Finds the record's type by typeid; if none matches, the combo and money boxes are
            // left as they were.
            for (int i = 0; i < huiyuantypes.Count; i++)
            {
                LitJson.JsonData li = huiyuantypes[i];
                if (li["typeid"].ToString() == huiyuans[0]["typeid"].ToString())
                {
                    if (0 >= cbb_huiyuantype.Items.Count)
                    {
                        cbb_huiyunatype_Clicked(false);
                    }
                    // Set before the selection, and only when the index changes, so the
                    // SelectedIndexChanged it raises returns early instead of loading type
                    // defaults. That handler resets the flag.
                    cbb_huiyuantype.Tag = cbb_huiyuantype.SelectedIndex != i;
                    cbb_huiyuantype.SelectedIndex = i;

                    // Unlike the type handler, the money boxes here take the record's own amount
                    // and overdraft rather than the type's defaults.
                    if ("TRUE" == li["flag_hasmoney"].ToString())
                    {
                        tb_money.Enabled = true;
                        tb_touzhierdu.Enabled = true;
                        tb_money.Text = huiyuans[0]["jinger"].ToString();
                        tb_touzhierdu.Text = huiyuans[0]["touzhierdu"].ToString();
                    }
                    else
                    {
                        tb_money.Enabled = false;
                        tb_touzhierdu.Enabled = false;
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Fills the two fixed states once on first click and switches to DropDownList, so later
        /// choices come only from the list.
        /// </summary>
        private void cbb_state_Click(object sender, EventArgs e)
        {
            #region 加载，状态类型   
            if (0 < cbb_state.Items.Count)
            {
                return;
            }
            string[] types = { "正常", "停用" };
            cbb_state.Items.AddRange(types);

            cbb_state.DropDownStyle = ComboBoxStyle.DropDownList;
            cbb_state.DroppedDown = true;
            #endregion
        }

        /// <summary>
        /// Shared by the points, amount and overdraft boxes; an entry that fails decimal.Parse is
        /// reported and cleared.
        /// </summary>
        private void tb_int_TextChanged(object sender, EventArgs e)
        {
            if (flag_isload) { return; }//加载过程中不要考虑以下
            string partial = ((TextBox)sender).Text;
            if (partial == "" || partial == "-" || partial == "." || partial == "-.")
            {
                return;
            }
            // Runs on every change. Any decimal passes, and so do an empty box or a lone sign or
            // point still being typed.
            try { decimal.Parse(((TextBox)sender).Text); }
            catch
            {
                ((TextBox)sender).Focus();
                ((TextBox)sender).SelectAll();
                MessageBox.Show(this, Properties.Resources.diancai_qingshurushuzi, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                ((TextBox)sender).Clear();
                return;
            }
        }
        /// <summary>
        /// Empty text is accepted while typing; anything else must pass zhekouCheck, otherwise it
        /// is cleared, and the Clear re-enters this handler with length 0.
        /// </summary>
        private void tb_zhekou_TextChanged(object sender, EventArgs e)
        {
            if (flag_isload) { return; }//加载过程中不要考虑以下
            if (((TextBox)sender).Text.Length == 0)
            {
                return;
            }
            if (!zhekouCheck())
            {
                ((TextBox)sender).Focus();
                ((TextBox)sender).SelectAll();
                MessageBox.Show(this, Properties.Resources.diancai_qingshurushuzi, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                ((TextBox)sender).Clear();
            }
        }
        /// <summary>
        /// Whole numbers 0 to 100 inclusive pass: 100 and 0 are accepted, while 101, -1, 95.5 or an
        /// empty box make Convert throw or fail the range and return false.
        /// </summary>
        private bool zhekouCheck()
        {
            try
            {
                int v = Convert.ToInt32(tb_zhekou.Text);
                if (0 <= v && v <= 100)
                {
                    return true;
                }
            }
            catch { }

            return false;
        }

        private void tb_shengfenzhen_Leave(object sender, EventArgs e)
        {
            // In add mode only, warns when the phone or ID number already belongs to a member and
            // returns focus to the ID box; nothing is blocked beyond that message.
            if (TYPE_ADD == type)
            {
                //检验
                if (0 < tb_telnum.Text.Trim().Length || 0 < tb_shengfenzhen.Text.Trim().Length)
                {
                    List<LitJson.JsonData> huiyuans = new List<LitJson.JsonData>();
                    // Passes both phone and ID with an empty card number, so a match on either
                    // filled value counts.
                    int ret = processor.getHuiyuan(tb_telnum.Text.Trim(), tb_shengfenzhen.Text.Trim(), "", ref huiyuans);
                    if (0 > ret)
                    {
                        MessageBox.Show(this, Properties.Resources.huiyuan_modify_huoqushibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                        return;
                    }
                    if (0 < ret)
                    {
                        MessageBox.Show(this, Properties.Resources.huiyuan_modify_yizhuce, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                        ((TextBox)sender).Focus();
                        return;
                    }

                }
            }
        }

        private void tb_telnum_TextChanged(object sender, EventArgs e)
        {
        }
        private void tb_telnum_Leave(object sender, EventArgs e)
        {
            // Same duplicate check as the ID box. On no match the phone number becomes the card
            // number; the card box is not focused, so this assignment raises TextChanged and runs
            // loadHuiyuanka for that number.
            if (TYPE_ADD == type)
            {
                //检验
                if (0 < tb_telnum.Text.Trim().Length || 0 < tb_shengfenzhen.Text.Trim().Length)
                {
                    List<LitJson.JsonData> huiyuans = new List<LitJson.JsonData>();
                    int ret = processor.getHuiyuan(tb_telnum.Text.Trim(), tb_shengfenzhen.Text.Trim(), "", ref huiyuans);
                    if (0 > ret)
                    {
                        MessageBox.Show(this, Properties.Resources.huiyuan_modify_huoqushibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                        return;
                    }
                    if (0 < ret)
                    {
                        MessageBox.Show(this, Properties.Resources.huiyuan_modify_yizhuce, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                        ((TextBox)sender).Focus();
                        return;
                    }

                    tb_huiyuankahao.Text = tb_telnum.Text;
                }
            }
        }

        /// <summary>
        /// Fills the two sex options from resources once on first click, then opens the list as
        /// DropDownList.
        /// </summary>
        private void cbb_sex_Click(object sender, EventArgs e)
        {
            #region 加载，性别类型   
            if (0 < cbb_sex.Items.Count)
            {
                return;
            }
            string[] types = { Properties.Resources.user_detail_nan, Properties.Resources.user_detail_nu };
            cbb_sex.Items.AddRange(types);

            cbb_sex.DropDownStyle = ComboBoxStyle.DropDownList;
            cbb_sex.DroppedDown = true;
            #endregion
        }

        /// <summary>
        /// Return forces a lookup while the box still has focus, since TextChanged skips lookups
        /// then; SelectAll lets the next typed number replace the current one.
        /// </summary>
        private void tb_huiyuankahao_KeyUp(object sender, KeyEventArgs e)
        {
            if (Keys.Return == e.KeyCode)
            {
                if (0 >= tb_huiyuankahao.Text.Trim().Length) { return; }

                tb_huiyuankahao.SelectAll();
                loadHuiyuanka(tb_huiyuankahao.Text.Trim());
            }
        }
    }
}
