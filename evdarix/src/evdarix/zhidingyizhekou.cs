/*
 * Shows an order's food items in a read-only grid with a leading checkbox column, lets the user
 * tick rows and apply one discount rate from 0 to 100 to every ticked row, and writes the rates
 * back into the order on OK. Load runs loadControls, which lays out the controls and then calls
 * loadContent, which configures the grid and calls loaddgv to bind the data. The order passed to
 * the constructor and the grid are the state all handlers share. The hosting dlg_TMPL2 is reached
 * through Tag and is closed by both OK and Cancel.
 */
using System;
using System.ComponentModel; 
using System.Data; 
using System.Drawing; 
using System.Windows.Forms;
using CommonClass;

namespace evdarix
{
    public partial class zhidingyizhekou : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Written into the hosting dialog's result only on OK; Cancel closes without touching it,
        /// so the host can tell the two apart.
        /// </summary>
        public const int RESULT_OK = 1;
        /// <summary>
        /// This default instance is replaced in the constructor, so every handler works on the
        /// order passed in, and OK overwrites its items' discount values.
        /// </summary>
        public order currentorder = new order();
        public zhidingyizhekou(order od)
        {
            InitializeComponent();

            currentorder = od;
        }

        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void zhidingyizhekou_Load(object sender, EventArgs e)
        {
            //设置控件位置
            loadControls();
        }

        /// <summary>
        /// 设置控件
        /// </summary>
        private void loadControls()
        {
            // Every size below comes from ctlLayout.getLength instead of fixed pixels; diff is the
            // general margin and diff2 the smaller gap between the three selection buttons.
            int diff = ctlLayout.getLength(15);//差值
            int diff2 = ctlLayout.getLength(4);
            int tmpWidth = ctlLayout.getLength(80);//临时宽度
            int tmpHeight = ctlLayout.getLength(25);//临时高度
            int okHeight = ctlLayout.getLength(150);
            int cancelHeight = ctlLayout.getLength(40);

           

            //全选
            ccb_quanxuan.Top = diff;
            ccb_quanxuan.Left = diff;
            // Removing before adding keeps a single subscription even if loadControls runs more
            // than once; every button below follows the same pattern.
            ccb_quanxuan.CheckedChanged -= new EventHandler(ccb_quanxuan_CheckedChanged);
            ccb_quanxuan.CheckedChanged += new EventHandler(ccb_quanxuan_CheckedChanged);
            
            //全部不选
            btn_quanbuxuan.setText(Properties.Resources.zhuche_shopinfo_modify_quanbuxuan);
            btn_quanbuxuan.Width = tmpWidth;
            btn_quanbuxuan.Height = tmpHeight;
            // cbb_zhekou has not been moved yet at this point, so this uses its designer-set Top;
            // these three selection buttons are also set invisible by the designer.
            btn_quanbuxuan.Top = cbb_zhekou.Top;
            // Parent is this control, so the row is built from the right edge: quanbuxuan one
            // margin in, then fanxuan and quanxuan each further left with a diff2 gap.
            btn_quanbuxuan.Left = btn_quanbuxuan.Parent.Width - btn_quanbuxuan.Width - diff;
            btn_quanbuxuan.setBg(Properties.Resources.btn_gray, Properties.Resources.btn_gray_down, Properties.Resources.btn_gray_cover);
            btn_quanbuxuan.Click -= new EventHandler(btn_quanbuxuan_Click);
            btn_quanbuxuan.Click += new EventHandler(btn_quanbuxuan_Click);

            //反选
            btn_fanxuan.setText(Properties.Resources.zhuche_shopinfo_modify_fanxuan);
            btn_fanxuan.Width = tmpWidth;
            btn_fanxuan.Height = tmpHeight;
            btn_fanxuan.Top = cbb_zhekou.Top;
            btn_fanxuan.Left = btn_quanbuxuan.Left - btn_fanxuan.Width - diff2;
            btn_fanxuan.setBg(Properties.Resources.btn_gray, Properties.Resources.btn_gray_down, Properties.Resources.btn_gray_cover);
            btn_fanxuan.Click -= new EventHandler(btn_fanxuan_Click);
            btn_fanxuan.Click += new EventHandler(btn_fanxuan_Click);

            //全选
            btn_quanxuan.setText(Properties.Resources.zhuche_shopinfo_modify_quanxuan);
            btn_quanxuan.Width = tmpWidth;
            btn_quanxuan.Height = tmpHeight;
            btn_quanxuan.Top = cbb_zhekou.Top;
            btn_quanxuan.Left = btn_fanxuan.Left - btn_quanxuan.Width - diff2;
            btn_quanxuan.setBg(Properties.Resources.btn_gray, Properties.Resources.btn_gray_down, Properties.Resources.btn_gray_cover);
            btn_quanxuan.Click -= new EventHandler(btn_quanxuan_Click);
            btn_quanxuan.Click += new EventHandler(btn_quanxuan_Click);

          

            //取消
            btn_cancel.setText(Properties.Resources.sub_inuptText_quxiao);
            btn_cancel.Width = okHeight;
            btn_cancel.Height = cancelHeight;
            // Cancel and OK share the bottom row, Cancel at the left margin and OK at the right;
            // btn_set then sits one margin above OK.
            btn_cancel.Top = btn_cancel.Parent.Height - btn_cancel.Height - diff;
            btn_cancel.Left = diff;
            btn_cancel.setBg(Properties.Resources.btn_gray, Properties.Resources.btn_gray_down, Properties.Resources.btn_gray_cover);
            btn_cancel.Click -= new EventHandler(btn_cancel_Click);
            btn_cancel.Click += new EventHandler(btn_cancel_Click);

            //确定
            btn_ok.setText(Properties.Resources.sub_inuptText_queding);
            btn_ok.Width = okHeight;
            btn_ok.Height = cancelHeight;
            btn_ok.Top = btn_cancel.Top;
            btn_ok.Left = btn_ok.Parent.Width - btn_ok.Width - diff;
            btn_ok.setBg(Properties.Resources.btn_green, Properties.Resources.btn_green_down, Properties.Resources.btn_green_cover);
            btn_ok.Click -= new EventHandler(btn_ok_Click);
            btn_ok.Click += new EventHandler(btn_ok_Click);

            //设置
            btn_set.setText(Properties.Resources.zhuche_shopinfo_modify_shezhizhekou);
            btn_set.Width = tmpWidth;
            btn_set.Height = tmpHeight;
            btn_set.Top = btn_ok.Top - diff - btn_set.Height;
            btn_set.Left = btn_set.Parent.Width - diff - btn_set.Width;
            btn_set.setBg(Properties.Resources.btn_gray, Properties.Resources.btn_gray_down, Properties.Resources.btn_gray_cover);
            btn_set.Click -= new EventHandler(btn_set_Click);
            btn_set.Click += new EventHandler(btn_set_Click);

        

            mlb_baifenhao.setText("%");
            mlb_baifenhao.Width = commonFunction.widthForString(mlb_baifenhao.Text, mlb_baifenhao.Font, this.CreateGraphics());
            mlb_baifenhao.Height = mlb_baifenhao.Font.Height;
            // Centers the percent label vertically on btn_set; integer division truncates, e.g.
            // label height 12 and button height 25 give Top = btn_set.Top - (-13/2) = btn_set.Top
            // + 6.
            mlb_baifenhao.Top = btn_set.Top - (mlb_baifenhao.Height - btn_set.Height) / 2;
            mlb_baifenhao.Left = btn_set.Left-diff-mlb_baifenhao.Width;

            cbb_zhekou.Top = btn_set.Top - (cbb_zhekou.Height - btn_set.Height) / 2;
            // The combo box touches the percent label with no gap, so the row reads value, percent
            // sign, then the set button.
            cbb_zhekou.Left = mlb_baifenhao.Left - cbb_zhekou.Width;

            //datagridview
            dgv.Width = this.Width;
            // The grid spans the full width and fills the space between the checkbox plus one
            // margin and btn_set minus one margin, hence two margins subtracted.
            dgv.Height = btn_set.Top - ccb_quanxuan.Bottom - diff*2;
            dgv.Top = ccb_quanxuan.Bottom + diff;
            dgv.Left = 0;

            loadContent();
        }

        /// <summary>
        /// 加载内容
        /// </summary>
        private void loadContent()
        {
            // Because the grid is read-only, users cannot tick checkbox cells directly;
            // dgv_CellClick flips them in code instead.
            dgv.ReadOnly = true;
            dgv.BackgroundColor = Color.White;
            dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.AllowUserToOrderColumns = true;
            dgv.MultiSelect = false;
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;//自动调整列宽
            dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;//自动调整列头高度
            dgv.RowTemplate.Height = 23;//有用，将控件的行高设定为要添加行的均一高    
            dgv.TabIndex = 0;
            dgv.CellClick -= new DataGridViewCellEventHandler(dgv_CellClick);
            dgv.CellClick += new DataGridViewCellEventHandler(dgv_CellClick);
            // Binding happens last, after the grid's behaviour is configured.
            loaddgv();
        }

        /// <summary>
        /// datagridview加数据
        /// </summary>
        private void loaddgv()
        {
            DataTable dt = new DataTable();
            // The order of these headers fixes the order of values written into each row below and
            // the index used to rename the discount column after binding.
            string[] coulums =      {
                                      Properties.Resources.sub_ZaiXianDianDan_getorders_xuhao,
                                            Properties.Resources.fr_JieZhang_caipin,
                                            Properties.Resources.sub_ZaiXianDianDan_getorders_shuliang,
                                            Properties.Resources.sub_shujutongbu_loadDgv_foods_danwei,
                                            Properties.Resources.sub_order_details_loadDetails_danjia,
                                            Properties.Resources.fr_XiaoShouShouYing_jine,
                                            Properties.Resources.fr_JieZhang_zhekoulu,
                                            Properties.Resources.sub_SelectZhanChun_kc_loaddgv_diandanrenyuan
                                        };
            foreach (string column in coulums)
            {
                // Every column is string-typed with an empty default, so numbers stored below are
                // kept as text and the OK handler parses them back.
                dt.Columns.Add(column, typeof(string)).DefaultValue = "";
            }

            int count;
            DataRow dr;
            int i;

            for (count = 0; count < currentorder.fooditems.Count; count++)
            {
                dr = dt.NewRow();
                i = 0;
                // The 1-based row number is what btn_ok uses to find the matching food item, so it
                // must stay equal to the item's list position plus one.
                dr[i++] = (count + 1).ToString();
                dr[i++] = currentorder.fooditems[count]._foodname;
                dr[i++] = currentorder.fooditems[count]._count;
                dr[i++] = currentorder.fooditems[count]._danwei;
                dr[i++] = currentorder.fooditems[count]._price;
                // Amount is count times price, e.g. 2 at 15 gives 30; it is not recalculated when
                // the discount changes.
                dr[i++] = currentorder.fooditems[count]._count * currentorder.fooditems[count]._price;
                dr[i++] = currentorder.fooditems[count]._discountprice;//折扣率 [0,100]
                dr[i++] = currentorder.fooditems[count]._diandanusername;

                dt.Rows.Add(dr);
            }

            dgv.DataSource = dt;
            // Index 6 is the discount column at this moment (row number is 0, ordering user 7);
            // btn_set and btn_ok look this column up by the text "折扣", so the resource must hold
            // that same text.
            dgv.Columns[6].Name = Properties.Resources.sub_HuiYuan_huiyuan_getorders_zhekou;

            DataGridViewCheckBoxColumn column1 = new DataGridViewCheckBoxColumn();
            column1.HeaderText = Properties.Resources.zhuche_shopinfo_modify_xuanzhe;
            column1.Name = "SelIndex";
            // Inserting at 0 shifts every bound column right by one, and dgv_CellClick relies on
            // index 0 being this checkbox column. Its cells start with a null Value, which is why
            // the selection handlers test for null.
            dgv.Columns.Insert(0, column1);
        }

        /// <summary>
        /// 确定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Each row maps to fooditems by its row-number cell (1-based), so the grid's sort order
            // does not matter. The cell holds text, so it is parsed back to int. Tag must hold
            // the hosting dlg_TMPL2 before OK or Cancel is clicked.
            for (int count = 0; count < dgv.Rows.Count; count++)
            {
                // For example, a row-number cell of "3" maps to fooditems[2]; int.Parse throws if
                // a cell holds no integer, and discount cells hold either the order's own values
                // or what btn_set wrote.
                int itemIndex = int.Parse(dgv[Properties.Resources.sub_ZaiXianDianDan_getorders_xuhao, count].Value.ToString()) - 1;
                currentorder.fooditems[itemIndex]._discountprice = int.Parse(dgv["折扣", count].Value.ToString());
            }
            ((dlg_TMPL2)this.Tag).result = RESULT_OK;
            ((dlg_TMPL2)this.Tag).Close();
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

        /// <summary>
        /// 设置折扣率
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_set_Click(object sender, EventArgs e)
        {
            // -1 lies outside the accepted range, so any text int.Parse rejects (empty, "8.5",
            // letters) ends in the same error message as an out-of-range number.
            int tmp = -1;
            try
            {
                tmp = int.Parse(this.cbb_zhekou.Text);
            }
            catch
            {
                tmp = -1;
            }

            // Accepts 0 to 100 inclusive; e.g. "88" passes, while "120" or "-5" show the error and
            // leave the grid unchanged.
            if ((0 > tmp) || (100 < tmp))
            {
                MessageBox.Show(this,Properties.Resources.zhidingyizhekou_btn_set_Click_zhekoucuowu);
                return;
            }

            for (int count = 0; count < dgv.Rows.Count; count++)
            {
                // Rows whose checkbox was never set still hold null and are skipped along with
                // unticked rows.
                if (dgv.Rows[count].Cells["SelIndex"].Value != null
                    && (bool)dgv["SelIndex", count].Value == true)
                {
                    dgv["折扣", count].Value = tmp;
                }
            }
        }

        /// <summary>
        /// 全选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ccb_quanxuan_CheckedChanged(object sender, EventArgs e)
        {
            for (int count = 0; count < dgv.Rows.Count; count++)
            {
                // Copies the checkbox state to every row, so unticking it also clears selections
                // made by clicking individual rows.
                dgv.Rows[count].Cells["SelIndex"].Value = this.ccb_quanxuan.Checked;
            }
        }

        /// <summary>
        /// 全部选中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_quanxuan_Click(object sender, EventArgs e)
        {
            for (int count = 0; count < dgv.Rows.Count; count++)
            {
                // Same effect as ticking ccb_quanxuan, but the checkbox itself keeps its old
                // state.
                dgv.Rows[count].Cells["SelIndex"].Value = true;
            }
        }

        /// <summary>
        /// 全部不选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_quanbuxuan_Click(object sender, EventArgs e)
        {
            for (int count = 0; count < dgv.Rows.Count; count++)
            {
                // Clears every row without changing ccb_quanxuan, so its next change still copies
                // its own state.
                dgv.Rows[count].Cells["SelIndex"].Value = false;                
            }
        }

        /// <summary>
        /// 反选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_fanxuan_Click(object sender, EventArgs e)
        {
            for (int count = 0; count < dgv.Rows.Count; count++)
            {
                // A null value counts as unticked, so after the flip below such a row becomes
                // ticked.
                if (dgv.Rows[count].Cells["SelIndex"].Value == null)
                {
                    dgv.Rows[count].Cells["SelIndex"].Value = false;
                }
                dgv["SelIndex", count].Value = !(bool)dgv["SelIndex", count].Value;
            }
        }

        private void dgv_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (null == dgv.CurrentRow)
            {
                return;
            }
            // Header clicks report -1 as the row or column index and are ignored.
            if (0 > e.RowIndex || 0 > e.ColumnIndex)
            {
                return;
            }

            // Only the checkbox column toggles; clicks on other cells just select the row, since
            // MultiSelect is off and whole rows are selected.
            if (0 == e.ColumnIndex)
            {
                if (dgv.Rows[e.RowIndex].Cells["SelIndex"].Value == null)
                {
                    dgv.Rows[e.RowIndex].Cells["SelIndex"].Value = false;
                }
                dgv.Rows[e.RowIndex].Cells["SelIndex"].Value
                   = !(bool)(dgv.Rows[e.RowIndex].Cells["SelIndex"].Value);
            }
        }
    }
}
