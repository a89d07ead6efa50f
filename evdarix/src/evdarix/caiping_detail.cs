/*
 * Provides an editing panel for one food record that works in an add mode or a modify mode and is
 * hosted by a dlg_TMPL2 held in its Tag. In modify mode the Load handler copies the given food
 * into the controls and fetches its option rows through processor.getFoodBiXuanXiang. The
 * food-type and state combo boxes fill themselves the first time they are clicked. TextChanged and
 * Leave handlers check the numeric boxes as the user types. btn_ok_Click repeats the checks,
 * builds a new food from the controls, encodes the option rows with getBixuanxiang and sends the
 * record to processor.addFood or processor.modifyFood. Only a return of 2 sets the dialog's result
 * to RESULT_OK and closes it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LitJson;
using evdarix.Properties;

namespace evdarix
{
    /// <summary>
    /// Every handler that closes the panel casts Tag to dlg_TMPL2, so the host must put its
    /// dlg_TMPL2 in Tag before OK or Cancel is clicked; otherwise the cast or the Close call
    /// throws.
    /// </summary>
    public class caiping_detail : UserControl
    {
        /// <summary>
        /// Passed as the constructor's _type and compared against type; any other value skips both
        /// the Load fill and the save branch in btn_ok_Click.
        /// </summary>
        public const int TYPE_ADD = 1;
        public const int TYPE_MODIFY = 2;
        /// <summary>
        /// Written to the host dialog's result only after a save returns 2, so the caller can tell
        /// a saved record from a cancel.
        /// </summary>
        public const int RESULT_OK = 1;

        /// <summary>
        /// The food passed in by the caller: the source of the initial values and of _sjcpId and
        /// _foodtypeid in modify mode, and the target of setBxx. The price TextChanged handlers
        /// also write into it.
        /// </summary>
        food fd = new food();
        /// <summary>
        /// Holds the type ids in the same order as ccb_foodtype.Items, so SelectedIndex in
        /// btn_ok_Click picks the matching id; both are filled together in ccb_foodtype_Click.
        /// </summary>
        List<string> foodtypeid_lst = new List<string>();
        int type=1;

        /// <summary>
        /// InitializeComponent runs first so the controls exist; fd and type are stored before Load
        /// fires, which is where they are first read.
        /// </summary>
        public caiping_detail(food _fd, int _type)
        {
            InitializeComponent();

            fd = _fd;
            type = _type;
        }

        /// <summary>
        /// Wired to tb_name.TextChanged, so every edit of the name regenerates tb_jianma and
        /// replaces whatever was typed there.
        /// </summary>
        private void textBox7_TextChanged(object sender, EventArgs e)
        {
            tb_jianma.Text = CommonClass.commonFunction.GetSpellCode(tb_name.Text);
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            ((dlg_TMPL2)this.Tag).Close();
        }

        /// <summary>
        /// Checks run in a fixed order and the first failure shows a message and returns, leaving
        /// the dialog open; only after all of them pass is a fresh food built from the controls.
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            //检查数据

            //编号
            if (0 >= tb_bianhao.Text.Trim().Length)
            {
                MessageBox.Show(this, Resources.caiping_detail_btn_ok_Click_shucaipinbianhao);
                tb_bianhao.Focus();
                return;
            }
            else
            {
                try
                {
                    // Writes back the parsed form, so "007" is saved as "7"; a value outside the
                    // int range throws and lands in the catch below.
                    tb_bianhao.Text = (int.Parse(tb_bianhao.Text.Trim())).ToString();
                }
                catch
                {
                    MessageBox.Show(this, Resources.caiping_detail_btn_ok_Click_shushuzi,
                        Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                    tb_bianhao.Focus();
                    tb_bianhao.Clear();
                    return;
                }
            }
            //单价
            if (!cb_gaijiage.Checked)
            {
                // The price is checked here only when cb_gaijiage is unchecked, and the parsed
                // value is not kept.
                try
                {
                    decimal tmp_de = decimal.Parse(tb_price.Text);
                }
                catch
                {
                    MessageBox.Show(this, Resources.caiping_detail_btn_ok_Click_shujiage);
                    tb_price.Text = "0";
                    return;
                }
            }
            //所属菜类
            if (0>= ccb_foodtype.Text.Trim().Length)
            {
                MessageBox.Show(this, Resources.caiping_detail_btn_ok_Click_xuanzecailei);
                return;
            }
            //保存数据
            food tmp_fd = new food();
            //编号
            tmp_fd._bianhao = tb_bianhao.Text.Trim();
            //名称
            tmp_fd._foodname = tb_name.Text;
            //成本价
            tmp_fd._costPrice = 0;
            // An empty cost box keeps _costPrice at 0; text that is present must parse or the save
            // stops.
            if (0 < tb_costPrice.Text.Trim().Length)
            {
                try
                {
                    tmp_fd._costPrice = decimal.Parse(tb_costPrice.Text);
                }
                catch
                {
                    MessageBox.Show(this, Resources.caiping_detail_btn_ok_Click_caipinchengben);
                    tb_costPrice.Text = "0";
                    return;
                }
            }
            //价格
            try
            {
                // Parsed again regardless of cb_gaijiage, so text that cannot be parsed stops the
                // save in both cases.
                tmp_fd._price = decimal.Parse(tb_price.Text);
            }
            catch
            {
                MessageBox.Show(this, Resources.caiping_detail_btn_ok_Click_shujiage);
                tb_price.Text = "0";
                return;
            }
            //单位
            tmp_fd._danwei = tb_danwei.Text;
            //菜品类型id
            string tmp_foodtypeid = String.Empty;
            // In modify mode the stored type id is the fallback, which covers the case where the
            // combo list was never opened and SelectedIndex stays at -1.
            if (2 == type)
            {
                tmp_foodtypeid = fd._foodtypeid;
            }
            // A selection made after the lazy load takes priority; in add mode with no selection
            // the id stays an empty string.
            if (0 <= ccb_foodtype.SelectedIndex)
            {
                tmp_foodtypeid = foodtypeid_lst[ccb_foodtype.SelectedIndex];
            }
            tmp_fd._foodtypeid = tmp_foodtypeid;
            //简码
            if (0 >= tb_jianma.Text.Trim().Length)
            {
                // Fills in a missing tb_jianma from the name before saving, so the saved value is
                // never blank when the name gives a spell code.
                tb_jianma.Text = CommonClass.commonFunction.GetSpellCode(tb_name.Text);
            }
            tmp_fd._brevityCode = tb_jianma.Text.Trim();
            //状态  
            tmp_fd._foodstate = ccb_state.Text;
            //必选项
            tmp_fd._required = getBixuanxiang();
            //可改数量
            tmp_fd._modifiNum = cb_gaishuliang.Checked;
            //可改价格
            tmp_fd._modifiPrice = cb_gaijiage.Checked;
            //菜品介绍
            tmp_fd._foodjieshao = tb_jieshao.Text;
            //菜品图片
            tmp_fd._foodimage = tb_image.Text;


            //添加操作
            if (TYPE_ADD == type)
            {
                // Return code 2 is treated as success and falls through to close the dialog; 3 and
                // any other value show their own message and return.
                int tmp = processor.addFood(tmp_fd);
                if (tmp == 2)
                {
                    MessageBox.Show(this, Resources.caiping_detail_btn_ok_Click_tianjiacaipin + tmp_fd._bianhao + tmp_fd._foodname + Resources.huiyuan_modify_btn_ok_Click_chenggong);
                }
                else if (tmp == 3)
                {
                    MessageBox.Show(this, Resources.caiping_detail_btn_ok_Click_caipinhuobianhao + tmp_fd._bianhao + tmp_fd._foodname + Resources.huiyuanka_modify_btn_ok_Click_cunzai);
                    return;
                }
                else
                {
                    MessageBox.Show(this, Resources.caiping_detail_btn_ok_Click_tianjiacaipin + tmp_fd._bianhao + tmp_fd._foodname + Resources.area_edit_btn_ok_Click_shibai);
                    return;
                }
            }
            //修改操作
            else if (TYPE_MODIFY == type)
            {
                // The new food has no id of its own, so the original record's _sjcpId is carried
                // over for modifyFood.
                tmp_fd._sjcpId = fd._sjcpId;

                int tmp = processor.modifyFood(tmp_fd);
                if (tmp == 2)
                {
                    MessageBox.Show(this, Resources.caiping_detail_btn_ok_Click_xiugaicaipin + tmp_fd._bianhao + tmp_fd._foodname + Resources.huiyuan_modify_btn_ok_Click_chenggong);
                }
                else if (tmp == 3)
                {
                    MessageBox.Show(this, Resources.caiping_detail_btn_ok_Click_caipinhuobianhao + tmp_fd._bianhao + tmp_fd._foodname + Resources.huiyuanka_modify_btn_ok_Click_cunzai);
                    return;
                }
                else
                {
                    MessageBox.Show(this, Resources.caiping_detail_btn_ok_Click_xiugaicaipin + tmp_fd._bianhao + tmp_fd._foodname + Resources.huiyuan_modify_btn_ok_Click_shibai);
                    return;
                }
            }

            //如果保存成功，则刷新主界面，关闭对话框
            ((dlg_TMPL2)(this.Tag)).result = RESULT_OK;
            ((dlg_TMPL2)(this.Tag)).Close();
        }

        /// <summary>
        /// Normalizes the number on every keystroke. For example, "012" parses to 12 and is
        /// rewritten as "12". "-3" and "0" each show a message and clear the box. Text that will
        /// not parse, such as "a" or a lone "-", shows a message and selects the text.
        /// </summary>
        private void tb_bianhao_TextChanged(object sender, EventArgs e)
        {
            if (0 >= tb_bianhao.Text.Length)
            {
                return;
            }
            try
            {
                int tempInt = int.Parse(tb_bianhao.Text.Trim());
                if (0 > tempInt)
                {
                    MessageBox.Show(this, Resources.desktop_modify_tb_bianhao_TextChanged_bunengweifushu,
                        Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                    tb_bianhao.Text = "";
                }
                else if (0 == tempInt)
                {
                    MessageBox.Show(this, Resources.caiping_detail_tb_bianhao_TextChanged_bunengyilingkaitou,
                        Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                    tb_bianhao.Text = "";
                }
                else
                {
                    tb_bianhao.Text = tempInt.ToString();
                }
            }
            catch
            {
                MessageBox.Show(this, Resources.caiping_detail_tb_bianhao_TextChanged_shuzibianhao,
                    Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                tb_bianhao.Focus();
                tb_bianhao.SelectAll();
                return;
            }
        }

        /// <summary>
        /// tb_image is read-only, so clicking it is the only way to set the path; a cancelled
        /// dialog keeps the previous path, and the full file name is stored as typed text.
        /// </summary>
        private void tb_image_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            if (DialogResult.OK != ofd.ShowDialog(this))
            {
                return;
            }
            tb_image.Text = ofd.FileName;
        }

        /// <summary>
        /// Add mode only presets the state text. Modify mode copies fd into the controls, then
        /// loads the option rows and places them.
        /// </summary>
        private void caiping_detail_Load(object sender, EventArgs e)
        {
            if (type == TYPE_ADD)
            {
                ccb_state.Text = "正常";
            }
            else if (type == TYPE_MODIFY)
            {
                tb_bianhao.Text = fd._bianhao;
                tb_costPrice.Text = fd._costPrice.ToString();
                tb_danwei.Text = fd._danwei;
                tb_image.Text = fd._foodimage;
                tb_jieshao.Text = fd._foodjieshao;
                // Setting tb_name raises the handler that regenerates tb_jianma, so tb_jianma is
                // filled on the next line to keep the stored code rather than a regenerated one.
                tb_name.Text = fd._foodname;
                // Setting these texts also raises the price and cost TextChanged handlers, which
                // write the parsed values back into fd.
                tb_price.Text = fd._price.ToString();
                tb_jianma.Text = fd._brevityCode;
                cb_gaishuliang.Checked = fd._modifiNum;
                cb_gaijiage.Checked = fd._modifiPrice;
                ccb_state.Text = fd._foodstate;
                ccb_foodtype.Text = fd._foodtypename;

                List<JsonData> optionlist = new List<JsonData>();
                int tmp_result = processor.getFoodBiXuanXiang(fd._sjcpId, ref optionlist);
                // A negative result shows a message and a zero result returns silently; in both
                // cases the option boxes stay empty and the rest of the form is already filled.
                if (0 > tmp_result)
                {
                    MessageBox.Show(this, Resources.fr_DianCai_diancai_caipinxuanxiangshibai,
                        Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                    return;
                }
                else if (0 == tmp_result)//如果，此貌似不该出现
                {
                    return;
                }
                else
                {
                    fd.setBxx(optionlist);
                }

                // Both counters start at 1 and count rows of their own type, so the first three
                // rows of each type fill slots 1 to 3. Later rows still bump the counter but match
                // no slot and are dropped.
                int iFenliang = 1, iKouwei = 1;
                foreach (foodBiXuanXiang tmp_i in fd.bxx_items)
                {
                    if ("份量" == tmp_i._optype)
                    {
                        if (1 == iFenliang)
                        {
                            tb_fenliang_name1.Text = tmp_i._opname;
                            tb_fenliang_price1.Text = tmp_i._opprice.ToString();
                            rb_fenliang_default1.Checked = tmp_i._opdefault;
                        }
                        else if (2 == iFenliang)
                        {
                            tb_fenliang_name2.Text = tmp_i._opname;
                            tb_fenliang_price2.Text = tmp_i._opprice.ToString();
                            rb_fenliang_default2.Checked = tmp_i._opdefault;
                        }
                        else if (3 == iFenliang)
                        {
                            tb_fenliang_name3.Text = tmp_i._opname;
                            tb_fenliang_price3.Text = tmp_i._opprice.ToString();
                            rb_fenliang_default3.Checked = tmp_i._opdefault;
                        }
                        ++iFenliang;
                    }
                    else if ("口味" == tmp_i._optype)
                    {
                        if (1 == iKouwei)
                        {
                            tb_kouwei_name1.Text = tmp_i._opname;
                            rb_kouwei_default1.Checked = tmp_i._opdefault;
                        }
                        else if (2 == iKouwei)
                        {
                            tb_kouwei_name2.Text = tmp_i._opname;
                            rb_kouwei_default2.Checked = tmp_i._opdefault;
                        }
                        else if (3 == iKouwei)
                        {
                            tb_kouwei_name3.Text = tmp_i._opname;
                            rb_kouwei_default3.Checked = tmp_i._opdefault;
                        }
                        ++iKouwei;
                    }
                }
            }
        }

        /// <summary>
        /// Loads the list only while it is empty, so later clicks just open the combo normally.
        /// When fd._foodtypeid matches a row, that row's name becomes the combo text.
        /// </summary>
        private void ccb_foodtype_Click(object sender, EventArgs e)
        {
            if (0 < ccb_foodtype.Items.Count)
            {
                return;
            }
            List<JsonData> foodtypelist = new List<JsonData>();
            int result = processor.getFoodType(String.Empty, String.Empty, "1", ref foodtypelist);
            // A negative result shows a message; zero returns quietly. Both leave the style
            // unchanged, so the next click tries the load again.
            if (0 > result)
            {
                MessageBox.Show(this, Resources.caiping_detail_ccb_foodtype_Click_caileijiazaishibai, Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                return;
            }
            else if (0 == result)
            {
                return;
            }
            else
            {
                foreach (JsonData tmp_foodtype in foodtypelist)
                {
                    ccb_foodtype.Items.Add(tmp_foodtype["sjclName"].ToString());
                    foodtypeid_lst.Add(tmp_foodtype["sjclId"].ToString());

                    if (fd._foodtypeid == tmp_foodtype["sjclId"].ToString())
                    {
                        ccb_foodtype.Text = tmp_foodtype["sjclName"].ToString();
                    }
                }
            }

            // The first click found an empty list, so the list is opened here; DropDownList then
            // limits the combo to the loaded names.
            ccb_foodtype.DropDownStyle = ComboBoxStyle.DropDownList;
            ccb_foodtype.DroppedDown = true;
        }

        /// <summary>
        /// Adds the two fixed state strings on the first click, then locks the combo to them and
        /// opens it.
        /// </summary>
        private void ccb_state_Click(object sender, EventArgs e)
        {
            if (0 < ccb_state.Items.Count)
            {
                return;
            }
            string[] states = { "正常", "停用" };
            ccb_state.Items.AddRange(states);
            ccb_state.DropDownStyle = ComboBoxStyle.DropDownList;
            ccb_state.DroppedDown = true;
        }

        /// <summary>
        /// An empty box also fails to parse. For example, clearing the box shows the message and
        /// sets "0", and that "0" raises this handler again and parses cleanly. The saved price is
        /// read from tb_price in btn_ok_Click, not from fd.
        /// </summary>
        private void tb_price_TextChanged(object sender, EventArgs e)
        {
            try
            {
                fd._price =decimal.Parse(tb_price.Text);
            }
            catch
            {
                MessageBox.Show(this, Resources.diancai_qingshurushuzi);
                tb_price.Text = "0";
            }
        }

        /// <summary>
        /// Same pattern as the price box: each edit writes the parsed value into fd._costPrice, and
        /// text that will not parse is replaced by "0".
        /// </summary>
        private void tb_costPrice_TextChanged(object sender, EventArgs e)
        {
            try
            {
                fd._costPrice =decimal.Parse(tb_costPrice.Text);
            }
            catch
            {
                MessageBox.Show(this, Resources.diancai_qingshurushuzi);
                tb_costPrice.Text = "0";
            }
        }

        /// <summary>
        /// Shared by the three option price boxes; it only warns. The text is left as typed, and
        /// getBixuanxiang later writes an empty price for it.
        /// </summary>
        private void tb_fenliang_price_TextChanged(object sender, EventArgs e)
        {
            try
            {
                decimal tempDe=decimal.Parse(((TextBox)sender).Text.Trim());
            }
            catch
            {
                MessageBox.Show(this, Resources.diancai_qingshurushuzi);
            }
        }

        /// <summary>
        /// Builds a bracketed list with one row per non-blank name box. For example, one option row
        /// named A priced "12" and checked as default, plus one flavour row named B, give
        /// "[[份量,A,12,True],[口味,B,,False]]".
        /// </summary>
        private string getBixuanxiang()
        {
            string result = "[";

            if (0 < tb_fenliang_name1.Text.Trim().Length)
            {
                string tmp_fenliang_price = String.Empty;
                try
                {
                    decimal tmp_de = decimal.Parse(tb_fenliang_price1.Text.Trim());
                    tmp_fenliang_price = tmp_de.ToString();
                }
                catch
                { }
                // A price that fails to parse leaves the third field empty instead of stopping the
                // save.
                result += "[份量," + tb_fenliang_name1.Text.Trim() + "," + tmp_fenliang_price + "," + rb_fenliang_default1.Checked.ToString() + "],";
            }
            if (0 < tb_fenliang_name2.Text.Trim().Length)
            {
                string tmp_fenliang_price = String.Empty;
                try
                {
                    decimal tmp_de = decimal.Parse(tb_fenliang_price2.Text.Trim());
                    tmp_fenliang_price = tmp_de.ToString();
                }
                catch
                { }
                result += "[份量," + tb_fenliang_name2.Text.Trim() + "," + tmp_fenliang_price + "," + rb_fenliang_default2.Checked.ToString() + "],";
            }
            if (0 < tb_fenliang_name3.Text.Trim().Length)
            {
                string tmp_fenliang_price = String.Empty;
                try
                {
                    decimal tmp_de = decimal.Parse(tb_fenliang_price3.Text.Trim());
                    tmp_fenliang_price = tmp_de.ToString();
                }
                catch
                { }
                result += "[份量," + tb_fenliang_name3.Text.Trim() + "," + tmp_fenliang_price + "," + rb_fenliang_default3.Checked.ToString() + "],";
            }
            if (0 < tb_kouwei_name1.Text.Trim().Length)
            {

                result += "[口味," + tb_kouwei_name1.Text.Trim() + ",," + rb_kouwei_default1.Checked.ToString() + "],";
            }
            if (0 < tb_kouwei_name2.Text.Trim().Length)
            {

                result += "[口味," + tb_kouwei_name2.Text.Trim() + ",," + rb_kouwei_default2.Checked.ToString() + "],";
            }
            if (0 < tb_kouwei_name3.Text.Trim().Length)
            {

                result += "[口味," + tb_kouwei_name3.Text.Trim() + ",," + rb_kouwei_default3.Checked.ToString() + "],";
            }
            // Drops the trailing comma before closing the list. With no rows, "[" becomes "" and
            // then "]", which has length 1.
            result = result.Substring(0, result.Length - 1)+"]";

            // Any real row makes the string longer than 2, so "0" is returned exactly when all six
            // name boxes are blank.
            if (2 < result.Length)
            {
                return result;
            }
            else
            {
                return "0";
            }
        }

        /// <summary>
        /// Accepts 1 to 99999 and rewrites the value in normalized form. A negative or zero value
        /// clears the box, while a larger one keeps its text. Every rejected case falls through to
        /// the last two lines, which return focus to the box with its text selected.
        /// </summary>
        private void tb_bianhao_Leave(object sender, EventArgs e)
        {
            if (0 >= tb_bianhao.Text.Length)
            {
                return;
            }
            try
            {
                int tempInt = int.Parse(tb_bianhao.Text.Trim());
                if (0 > tempInt)
                {
                    MessageBox.Show(this, Resources.desktop_modify_tb_bianhao_TextChanged_bunengweifushu,
                        Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                    tb_bianhao.Text = "";
                }
                else if (0 == tempInt)
                {
                    MessageBox.Show(this, Resources.caiping_detail_tb_bianhao_TextChanged_bunengyilingkaitou,
                        Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                    tb_bianhao.Text = "";
                }
                else if (99999 < tempInt)
                {
                    MessageBox.Show(this, Resources.caiping_detail_tb_bianhao_TextChanged_shuzibianhao,
                       Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                }
                else
                {
                    tb_bianhao.Text = tempInt.ToString();
                    return;
                }
            }
            catch
            {
                MessageBox.Show(this, Resources.caiping_detail_tb_bianhao_TextChanged_shuzibianhao,
                    Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                tb_bianhao.Focus();
                tb_bianhao.SelectAll();
                return;
            }
            tb_bianhao.Focus();
            tb_bianhao.SelectAll();
        }
        #region
        /// <summary>
        /// The components container is disposed only when disposing from code; child controls are
        /// disposed by base.Dispose through the Controls collection.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox tb_image;
        private System.Windows.Forms.ComboBox ccb_state;
        private System.Windows.Forms.TextBox tb_costPrice;
        private System.Windows.Forms.TextBox tb_jianma;
        private System.Windows.Forms.TextBox tb_danwei;
        private System.Windows.Forms.TextBox tb_price;
        private System.Windows.Forms.TextBox tb_name;
        private System.Windows.Forms.TextBox tb_bianhao;
        private System.Windows.Forms.ComboBox ccb_foodtype;
        private GroupBox groupBox1;
        private TextBox tb_fenliang_price1;
        private TextBox tb_fenliang_name1;
        private GroupBox groupBox2;
        private Label label10;
        private Label label11;
        private TextBox tb_fenliang_price2;
        private Label label12;
        private TextBox tb_fenliang_name2;
        private Label label13;
        private SplitContainer splitContainer1;
        private Button btn_ok;
        private Button btn_cancel;
        private Label label14;
        private TextBox tb_jieshao;
        private CheckBox cb_gaishuliang;
        private CheckBox cb_gaijiage;
        private GroupBox groupBox3;
        private Label label15;
        private Label label16;
        private Label label17;
        private TextBox tb_kouwei_name3;
        private TextBox tb_kouwei_name2;
        private TextBox tb_kouwei_name1;
        private TextBox tb_fenliang_price3;
        private Label label20;
        private TextBox tb_fenliang_name3;
        private Label label19;
        private RadioButton rb_kouwei_default3;
        private Label label21;
        private RadioButton rb_kouwei_default2;
        private RadioButton rb_kouwei_default1;
        private RadioButton rb_fenliang_default3;
        private RadioButton rb_fenliang_default2;
        private RadioButton rb_fenliang_default1;
        private Label label18;
        private Label label22;
        #endregion

        /// <summary>
        /// Creates and places every control and wires the handlers, such as tb_name.TextChanged to
        /// textBox7_TextChanged and Click on both combos. tb_bianhao's MaxLength of 5 matches the
        /// 99999 limit in tb_bianhao_Leave. The default radio buttons form two separate groups
        /// because they sit in different group boxes, and the first button of each group starts
        /// checked. Layout is suspended while properties are set and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.tb_image = new System.Windows.Forms.TextBox();
            this.ccb_state = new System.Windows.Forms.ComboBox();
            this.tb_costPrice = new System.Windows.Forms.TextBox();
            this.tb_jianma = new System.Windows.Forms.TextBox();
            this.tb_danwei = new System.Windows.Forms.TextBox();
            this.tb_price = new System.Windows.Forms.TextBox();
            this.tb_name = new System.Windows.Forms.TextBox();
            this.tb_bianhao = new System.Windows.Forms.TextBox();
            this.ccb_foodtype = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rb_kouwei_default3 = new System.Windows.Forms.RadioButton();
            this.label21 = new System.Windows.Forms.Label();
            this.rb_kouwei_default2 = new System.Windows.Forms.RadioButton();
            this.rb_kouwei_default1 = new System.Windows.Forms.RadioButton();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.tb_kouwei_name3 = new System.Windows.Forms.TextBox();
            this.tb_kouwei_name2 = new System.Windows.Forms.TextBox();
            this.tb_kouwei_name1 = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rb_fenliang_default3 = new System.Windows.Forms.RadioButton();
            this.rb_fenliang_default2 = new System.Windows.Forms.RadioButton();
            this.rb_fenliang_default1 = new System.Windows.Forms.RadioButton();
            this.label18 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.tb_fenliang_price3 = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.tb_fenliang_price2 = new System.Windows.Forms.TextBox();
            this.tb_fenliang_name3 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.tb_fenliang_name2 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.tb_fenliang_price1 = new System.Windows.Forms.TextBox();
            this.tb_fenliang_name1 = new System.Windows.Forms.TextBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.cb_gaishuliang = new System.Windows.Forms.CheckBox();
            this.cb_gaijiage = new System.Windows.Forms.CheckBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.tb_jieshao = new System.Windows.Forms.TextBox();
            this.btn_ok = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "菜品编号：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(17, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "菜品名称：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(17, 68);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "菜品单价：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(41, 92);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 12);
            this.label4.TabIndex = 0;
            this.label4.Text = "单位：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(17, 116);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 0;
            this.label5.Text = "所属菜类：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(41, 139);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 12);
            this.label6.TabIndex = 0;
            this.label6.Text = "简码：";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(41, 161);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(41, 12);
            this.label7.TabIndex = 0;
            this.label7.Text = "成本：";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(17, 184);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 12);
            this.label8.TabIndex = 0;
            this.label8.Text = "菜品状态：";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(17, 208);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(65, 12);
            this.label9.TabIndex = 0;
            this.label9.Text = "菜品图片：";
            // 
            // tb_image
            // 
            this.tb_image.BackColor = System.Drawing.Color.White;
            this.tb_image.Location = new System.Drawing.Point(84, 205);
            this.tb_image.Name = "tb_image";
            this.tb_image.ReadOnly = true;
            this.tb_image.Size = new System.Drawing.Size(142, 21);
            this.tb_image.TabIndex = 1;
            this.tb_image.Click += new System.EventHandler(this.tb_image_Click);
            // 
            // ccb_state
            // 
            this.ccb_state.FormattingEnabled = true;
            this.ccb_state.Location = new System.Drawing.Point(84, 181);
            this.ccb_state.Name = "ccb_state";
            this.ccb_state.Size = new System.Drawing.Size(142, 20);
            this.ccb_state.TabIndex = 2;
            this.ccb_state.Click += new System.EventHandler(this.ccb_state_Click);
            // 
            // tb_costPrice
            // 
            this.tb_costPrice.Location = new System.Drawing.Point(84, 158);
            this.tb_costPrice.Name = "tb_costPrice";
            this.tb_costPrice.Size = new System.Drawing.Size(142, 21);
            this.tb_costPrice.TabIndex = 1;
            this.tb_costPrice.TextChanged += new System.EventHandler(this.tb_costPrice_TextChanged);
            // 
            // tb_jianma
            // 
            this.tb_jianma.Location = new System.Drawing.Point(84, 136);
            this.tb_jianma.Name = "tb_jianma";
            this.tb_jianma.Size = new System.Drawing.Size(142, 21);
            this.tb_jianma.TabIndex = 1;
            // 
            // tb_danwei
            // 
            this.tb_danwei.Location = new System.Drawing.Point(84, 89);
            this.tb_danwei.Name = "tb_danwei";
            this.tb_danwei.Size = new System.Drawing.Size(142, 21);
            this.tb_danwei.TabIndex = 1;
            // 
            // tb_price
            // 
            this.tb_price.Location = new System.Drawing.Point(84, 65);
            this.tb_price.Name = "tb_price";
            this.tb_price.Size = new System.Drawing.Size(142, 21);
            this.tb_price.TabIndex = 1;
            this.tb_price.TextChanged += new System.EventHandler(this.tb_price_TextChanged);
            // 
            // tb_name
            // 
            this.tb_name.Location = new System.Drawing.Point(84, 41);
            this.tb_name.Name = "tb_name";
            this.tb_name.Size = new System.Drawing.Size(142, 21);
            this.tb_name.TabIndex = 1;
            this.tb_name.TextChanged += new System.EventHandler(this.textBox7_TextChanged);
            // 
            // tb_bianhao
            // 
            this.tb_bianhao.Location = new System.Drawing.Point(84, 17);
            this.tb_bianhao.MaxLength = 5;
            this.tb_bianhao.Name = "tb_bianhao";
            this.tb_bianhao.Size = new System.Drawing.Size(142, 21);
            this.tb_bianhao.TabIndex = 1;
            this.tb_bianhao.TextChanged += new System.EventHandler(this.tb_bianhao_TextChanged);
            this.tb_bianhao.Leave += new System.EventHandler(this.tb_bianhao_Leave);
            // 
            // ccb_foodtype
            // 
            this.ccb_foodtype.FormattingEnabled = true;
            this.ccb_foodtype.Location = new System.Drawing.Point(84, 113);
            this.ccb_foodtype.Name = "ccb_foodtype";
            this.ccb_foodtype.Size = new System.Drawing.Size(142, 20);
            this.ccb_foodtype.TabIndex = 2;
            this.ccb_foodtype.Click += new System.EventHandler(this.ccb_foodtype_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Location = new System.Drawing.Point(232, 41);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(318, 293);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "必选项";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.rb_kouwei_default3);
            this.groupBox3.Controls.Add(this.label21);
            this.groupBox3.Controls.Add(this.rb_kouwei_default2);
            this.groupBox3.Controls.Add(this.rb_kouwei_default1);
            this.groupBox3.Controls.Add(this.label15);
            this.groupBox3.Controls.Add(this.label16);
            this.groupBox3.Controls.Add(this.label17);
            this.groupBox3.Controls.Add(this.tb_kouwei_name3);
            this.groupBox3.Controls.Add(this.tb_kouwei_name2);
            this.groupBox3.Controls.Add(this.tb_kouwei_name1);
            this.groupBox3.Location = new System.Drawing.Point(7, 158);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(305, 110);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "口味";
            // 
            // rb_kouwei_default3
            // 
            this.rb_kouwei_default3.AutoSize = true;
            this.rb_kouwei_default3.Location = new System.Drawing.Point(132, 81);
            this.rb_kouwei_default3.Name = "rb_kouwei_default3";
            this.rb_kouwei_default3.Size = new System.Drawing.Size(14, 13);
            this.rb_kouwei_default3.TabIndex = 2;
            this.rb_kouwei_default3.UseVisualStyleBackColor = true;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(124, 17);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(53, 12);
            this.label21.TabIndex = 0;
            this.label21.Text = "设为默认";
            // 
            // rb_kouwei_default2
            // 
            this.rb_kouwei_default2.AutoSize = true;
            this.rb_kouwei_default2.Location = new System.Drawing.Point(132, 57);
            this.rb_kouwei_default2.Name = "rb_kouwei_default2";
            this.rb_kouwei_default2.Size = new System.Drawing.Size(14, 13);
            this.rb_kouwei_default2.TabIndex = 2;
            this.rb_kouwei_default2.UseVisualStyleBackColor = true;
            // 
            // rb_kouwei_default1
            // 
            this.rb_kouwei_default1.AutoSize = true;
            this.rb_kouwei_default1.Checked = true;
            this.rb_kouwei_default1.Location = new System.Drawing.Point(132, 33);
            this.rb_kouwei_default1.Name = "rb_kouwei_default1";
            this.rb_kouwei_default1.Size = new System.Drawing.Size(14, 13);
            this.rb_kouwei_default1.TabIndex = 2;
            this.rb_kouwei_default1.TabStop = true;
            this.rb_kouwei_default1.UseVisualStyleBackColor = true;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(11, 33);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(29, 12);
            this.label15.TabIndex = 0;
            this.label15.Text = "名称";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(11, 84);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(29, 12);
            this.label16.TabIndex = 0;
            this.label16.Text = "名称";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(11, 57);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(29, 12);
            this.label17.TabIndex = 0;
            this.label17.Text = "名称";
            // 
            // tb_kouwei_name3
            // 
            this.tb_kouwei_name3.Location = new System.Drawing.Point(46, 78);
            this.tb_kouwei_name3.Name = "tb_kouwei_name3";
            this.tb_kouwei_name3.Size = new System.Drawing.Size(76, 21);
            this.tb_kouwei_name3.TabIndex = 1;
            // 
            // tb_kouwei_name2
            // 
            this.tb_kouwei_name2.Location = new System.Drawing.Point(46, 51);
            this.tb_kouwei_name2.Name = "tb_kouwei_name2";
            this.tb_kouwei_name2.Size = new System.Drawing.Size(76, 21);
            this.tb_kouwei_name2.TabIndex = 1;
            // 
            // tb_kouwei_name1
            // 
            this.tb_kouwei_name1.Location = new System.Drawing.Point(46, 27);
            this.tb_kouwei_name1.Name = "tb_kouwei_name1";
            this.tb_kouwei_name1.Size = new System.Drawing.Size(76, 21);
            this.tb_kouwei_name1.TabIndex = 1;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rb_fenliang_default3);
            this.groupBox2.Controls.Add(this.rb_fenliang_default2);
            this.groupBox2.Controls.Add(this.rb_fenliang_default1);
            this.groupBox2.Controls.Add(this.label18);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.tb_fenliang_price3);
            this.groupBox2.Controls.Add(this.label20);
            this.groupBox2.Controls.Add(this.tb_fenliang_price2);
            this.groupBox2.Controls.Add(this.tb_fenliang_name3);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.label19);
            this.groupBox2.Controls.Add(this.tb_fenliang_name2);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.tb_fenliang_price1);
            this.groupBox2.Controls.Add(this.tb_fenliang_name1);
            this.groupBox2.Location = new System.Drawing.Point(7, 27);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(305, 104);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "份量";
            // 
            // rb_fenliang_default3
            // 
            this.rb_fenliang_default3.AutoSize = true;
            this.rb_fenliang_default3.Location = new System.Drawing.Point(254, 75);
            this.rb_fenliang_default3.Name = "rb_fenliang_default3";
            this.rb_fenliang_default3.Size = new System.Drawing.Size(14, 13);
            this.rb_fenliang_default3.TabIndex = 2;
            this.rb_fenliang_default3.UseVisualStyleBackColor = true;
            // 
            // rb_fenliang_default2
            // 
            this.rb_fenliang_default2.AutoSize = true;
            this.rb_fenliang_default2.Location = new System.Drawing.Point(254, 51);
            this.rb_fenliang_default2.Name = "rb_fenliang_default2";
            this.rb_fenliang_default2.Size = new System.Drawing.Size(14, 13);
            this.rb_fenliang_default2.TabIndex = 2;
            this.rb_fenliang_default2.UseVisualStyleBackColor = true;
            // 
            // rb_fenliang_default1
            // 
            this.rb_fenliang_default1.AutoSize = true;
            this.rb_fenliang_default1.Checked = true;
            this.rb_fenliang_default1.Location = new System.Drawing.Point(254, 27);
            this.rb_fenliang_default1.Name = "rb_fenliang_default1";
            this.rb_fenliang_default1.Size = new System.Drawing.Size(14, 13);
            this.rb_fenliang_default1.TabIndex = 2;
            this.rb_fenliang_default1.TabStop = true;
            this.rb_fenliang_default1.UseVisualStyleBackColor = true;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(247, 13);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(53, 12);
            this.label18.TabIndex = 0;
            this.label18.Text = "设为默认";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(11, 28);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(29, 12);
            this.label10.TabIndex = 0;
            this.label10.Text = "名称";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(130, 28);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(29, 12);
            this.label11.TabIndex = 0;
            this.label11.Text = "价格";
            // 
            // tb_fenliang_price3
            // 
            this.tb_fenliang_price3.Location = new System.Drawing.Point(165, 70);
            this.tb_fenliang_price3.Name = "tb_fenliang_price3";
            this.tb_fenliang_price3.Size = new System.Drawing.Size(76, 21);
            this.tb_fenliang_price3.TabIndex = 1;
            this.tb_fenliang_price3.TextChanged += new System.EventHandler(this.tb_fenliang_price_TextChanged);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(11, 76);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(29, 12);
            this.label20.TabIndex = 0;
            this.label20.Text = "名称";
            // 
            // tb_fenliang_price2
            // 
            this.tb_fenliang_price2.Location = new System.Drawing.Point(165, 46);
            this.tb_fenliang_price2.Name = "tb_fenliang_price2";
            this.tb_fenliang_price2.Size = new System.Drawing.Size(76, 21);
            this.tb_fenliang_price2.TabIndex = 1;
            this.tb_fenliang_price2.TextChanged += new System.EventHandler(this.tb_fenliang_price_TextChanged);
            // 
            // tb_fenliang_name3
            // 
            this.tb_fenliang_name3.Location = new System.Drawing.Point(46, 70);
            this.tb_fenliang_name3.Name = "tb_fenliang_name3";
            this.tb_fenliang_name3.Size = new System.Drawing.Size(76, 21);
            this.tb_fenliang_name3.TabIndex = 1;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(11, 52);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(29, 12);
            this.label12.TabIndex = 0;
            this.label12.Text = "名称";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(130, 76);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(29, 12);
            this.label19.TabIndex = 0;
            this.label19.Text = "价格";
            // 
            // tb_fenliang_name2
            // 
            this.tb_fenliang_name2.Location = new System.Drawing.Point(46, 46);
            this.tb_fenliang_name2.Name = "tb_fenliang_name2";
            this.tb_fenliang_name2.Size = new System.Drawing.Size(76, 21);
            this.tb_fenliang_name2.TabIndex = 1;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(130, 52);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(29, 12);
            this.label13.TabIndex = 0;
            this.label13.Text = "价格";
            // 
            // tb_fenliang_price1
            // 
            this.tb_fenliang_price1.Location = new System.Drawing.Point(165, 22);
            this.tb_fenliang_price1.Name = "tb_fenliang_price1";
            this.tb_fenliang_price1.Size = new System.Drawing.Size(76, 21);
            this.tb_fenliang_price1.TabIndex = 1;
            this.tb_fenliang_price1.TextChanged += new System.EventHandler(this.tb_fenliang_price_TextChanged);
            // 
            // tb_fenliang_name1
            // 
            this.tb_fenliang_name1.Location = new System.Drawing.Point(46, 22);
            this.tb_fenliang_name1.Name = "tb_fenliang_name1";
            this.tb_fenliang_name1.Size = new System.Drawing.Size(76, 21);
            this.tb_fenliang_name1.TabIndex = 1;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.cb_gaishuliang);
            this.splitContainer1.Panel1.Controls.Add(this.cb_gaijiage);
            this.splitContainer1.Panel1.Controls.Add(this.label22);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            this.splitContainer1.Panel1.Controls.Add(this.groupBox1);
            this.splitContainer1.Panel1.Controls.Add(this.label2);
            this.splitContainer1.Panel1.Controls.Add(this.ccb_foodtype);
            this.splitContainer1.Panel1.Controls.Add(this.label8);
            this.splitContainer1.Panel1.Controls.Add(this.ccb_state);
            this.splitContainer1.Panel1.Controls.Add(this.label14);
            this.splitContainer1.Panel1.Controls.Add(this.label9);
            this.splitContainer1.Panel1.Controls.Add(this.tb_bianhao);
            this.splitContainer1.Panel1.Controls.Add(this.label3);
            this.splitContainer1.Panel1.Controls.Add(this.tb_name);
            this.splitContainer1.Panel1.Controls.Add(this.label4);
            this.splitContainer1.Panel1.Controls.Add(this.tb_price);
            this.splitContainer1.Panel1.Controls.Add(this.label6);
            this.splitContainer1.Panel1.Controls.Add(this.tb_danwei);
            this.splitContainer1.Panel1.Controls.Add(this.label7);
            this.splitContainer1.Panel1.Controls.Add(this.tb_jianma);
            this.splitContainer1.Panel1.Controls.Add(this.label5);
            this.splitContainer1.Panel1.Controls.Add(this.tb_costPrice);
            this.splitContainer1.Panel1.Controls.Add(this.tb_jieshao);
            this.splitContainer1.Panel1.Controls.Add(this.tb_image);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.btn_ok);
            this.splitContainer1.Panel2.Controls.Add(this.btn_cancel);
            this.splitContainer1.Size = new System.Drawing.Size(556, 445);
            this.splitContainer1.SplitterDistance = 385;
            this.splitContainer1.TabIndex = 4;
            // 
            // cb_gaishuliang
            // 
            this.cb_gaishuliang.AutoSize = true;
            this.cb_gaishuliang.Location = new System.Drawing.Point(84, 362);
            this.cb_gaishuliang.Name = "cb_gaishuliang";
            this.cb_gaishuliang.Size = new System.Drawing.Size(336, 16);
            this.cb_gaishuliang.TabIndex = 4;
            this.cb_gaishuliang.Text = "允许在下单后再修改数量（例如海鲜需要下单后再称重量）";
            this.cb_gaishuliang.UseVisualStyleBackColor = true;
            // 
            // cb_gaijiage
            // 
            this.cb_gaijiage.AutoSize = true;
            this.cb_gaijiage.Location = new System.Drawing.Point(84, 340);
            this.cb_gaijiage.Name = "cb_gaijiage";
            this.cb_gaijiage.Size = new System.Drawing.Size(276, 16);
            this.cb_gaijiage.TabIndex = 4;
            this.cb_gaijiage.Text = "允许在下单后再修改价格（例如时蔬与海鲜等）";
            this.cb_gaijiage.UseVisualStyleBackColor = true;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(230, 20);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(185, 12);
            this.label22.TabIndex = 0;
            this.label22.Text = "（点菜宝点菜时使用此菜品编号）";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(17, 235);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(65, 12);
            this.label14.TabIndex = 0;
            this.label14.Text = "菜品介绍：";
            // 
            // tb_jieshao
            // 
            this.tb_jieshao.Location = new System.Drawing.Point(84, 232);
            this.tb_jieshao.Multiline = true;
            this.tb_jieshao.Name = "tb_jieshao";
            this.tb_jieshao.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tb_jieshao.Size = new System.Drawing.Size(142, 102);
            this.tb_jieshao.TabIndex = 1;
            // 
            // btn_ok
            // 
            this.btn_ok.Location = new System.Drawing.Point(463, 16);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(80, 29);
            this.btn_ok.TabIndex = 12;
            this.btn_ok.Text = "确定";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.Location = new System.Drawing.Point(19, 16);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(80, 29);
            this.btn_cancel.TabIndex = 11;
            this.btn_cancel.Text = "取消";
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // caiping_detail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "caiping_detail";
            this.Size = new System.Drawing.Size(556, 445);
            this.Load += new System.EventHandler(this.caiping_detail_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
