using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CommonClass;

namespace evdarix
{
    /// <summary>
    /// Picks one of today's held ("暂存") fast-food orders from processor.getOrders_kc. On OK, od
    /// is that order fully loaded in "快餐" mode (header, table and dishes). Tag must hold the
    /// hosting dlg_TMPL2.
    /// </summary>
    public partial class sub_SelectZhanChun_kc : UserControl
    {
        /// <summary>
        /// Written to the host dialog's result only after the chosen order has loaded. Cancel or a
        /// failed load leaves result as the host had it.
        /// </summary>
        public const int RESULT_OK = 1;

        /// <summary>
        /// The chosen order; null until OK succeeds.
        /// </summary>
        public order od;

        public sub_SelectZhanChun_kc()
        {
            InitializeComponent();
            // The base lengths 760 by 500 go through ctlLayout.getLength. loadControls places the
            // buttons and grid against this size, so it must be final before Load.
            this.Width = ctlLayout.getLength(760);
            this.Height = ctlLayout.getLength(500);
        }

        private void sub_SelectZhanChun_kc_Load(object sender, EventArgs e)
        {
            loadControls();
        }

        private void loadControls()
        {
            int margin = ctlLayout.getLength(15);
            int btnW = ctlLayout.getLength(150);
            int btnH = ctlLayout.getLength(40);

            btn_cancel.setText(Properties.Resources.sub_inuptText_quxiao);
            btn_cancel.Width = btnW;
            btn_cancel.Height = btnH;
            btn_cancel.Top = this.Height - btn_cancel.Height - margin;
            btn_cancel.Left = margin;
            btn_cancel.setBg(Properties.Resources.btn_gray, Properties.Resources.btn_gray_down, Properties.Resources.btn_gray_cover);
            // Removing before adding keeps one handler per button even if loadControls runs again.
            // Without it, a second run would make one click fire the handler twice.
            btn_cancel.Click -= new EventHandler(btn_cancel_Click);
            btn_cancel.Click += new EventHandler(btn_cancel_Click);

            btn_ok.setText(Properties.Resources.sub_inuptText_queding);
            btn_ok.Width = btnW;
            btn_ok.Height = btnH;
            btn_ok.Top = btn_cancel.Top;
            btn_ok.Left = this.Width - btn_ok.Width - margin;
            btn_ok.setBg(Properties.Resources.btn_green, Properties.Resources.btn_green_down, Properties.Resources.btn_green_cover);
            btn_ok.Click -= new EventHandler(btn_ok_Click);
            btn_ok.Click += new EventHandler(btn_ok_Click);

            dgv.Width = this.Width;
            // The grid runs from the top down to one margin above the buttons.
            dgv.Height = btn_ok.Top - margin;
            dgv.Top = 0;
            dgv.Left = 0;

            loadContent();
        }

        private void loadContent()
        {
            dgv.ReadOnly = true;
            dgv.BackgroundColor = Color.White;
            dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.MultiSelect = false;
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgv.RowTemplate.Height = 23;
            loaddgv();
        }

        /// <summary>
        /// One row per held order; the first column is the order number that btn_ok_Click loads.
        /// </summary>
        private void loaddgv()
        {
            DataTable show = new DataTable();
            string[] coulums = {
                                   Properties.Resources.sub_SelectZhanChun_kc_loaddgv_liushuihao,
                                   Properties.Resources.sub_SelectZhanChun_kc_loaddgv_diandanshijian,
                                   Properties.Resources.sub_SelectZhanChun_kc_loaddgv_diandanrenyuan,
                                   Properties.Resources.sub_SelectZhanChun_kc_loaddgv_caipinshuliang,
                                   Properties.Resources.sub_SelectZhanChun_kc_loaddgv_yingfujine
                               };
            foreach (string column in coulums)
            {
                // Every column is text with an empty default, so a cell holds a string even when
                // no value is written to it.
                show.Columns.Add(column, typeof(string)).DefaultValue = "";
            }

            DataTable dt = new DataTable();
            // The server returns one row per order and table. A held fast-food order has one
            // table, and a repeated order number is shown once.
            int ret = processor.getOrders_kc("暂存", ref dt);
            // A negative result means the request failed, and zero means there are no held orders.
            // In both cases the grid is still bound below to the empty table, so the headers show
            // with no rows.
            if (0 > ret)
            {
                MessageBox.Show(this, Properties.Resources.sub_Diandan_diancai_fwqlianjieshibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
            }
            else if (0 < ret)
            {
                System.Collections.Generic.List<string> danhaos = new System.Collections.Generic.List<string>();
                foreach (DataRow row in dt.Rows)
                {
                    string danhao = row[order.danhao].ToString();
                    // The first row for a number supplies its time, creator, dish count and
                    // amount. Later rows with the same number are skipped entirely.
                    if (danhaos.Contains(danhao))
                    {
                        continue;
                    }
                    danhaos.Add(danhao);

                    DataRow dr = show.NewRow();
                    // The values follow the order of coulums, so the two lists must change
                    // together.
                    int i = 0;
                    dr[i++] = danhao;
                    dr[i++] = row[order.startTime].ToString();
                    dr[i++] = row[order.createUserName].ToString();
                    dr[i++] = row[order.totalFoods].ToString();
                    dr[i++] = row[order.totalMoney_needpay].ToString();
                    show.Rows.Add(dr);
                }
            }

            dgv.DataSource = show;
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // With no rows the grid has no current row, so this check also covers an empty list.
            if (null == dgv.CurrentRow || 0 > dgv.CurrentRow.Index)
            {
                MessageBox.Show(this, Properties.Resources.sub_SelectZhanChun_kc_btn_ok_Click_xuandingdan);
                return;
            }

            // Loaded the way a new fast-food order is: the number, then reloadOrder in "快餐"
            // mode for the header, the table and the dishes.
            order _od = new order();
            // Column 0 holds the order number because that is the first entry in coulums.
            _od._danhao = dgv[0, dgv.CurrentRow.Index].Value.ToString();
            if (!_od.reloadOrder("快餐"))
            {
                MessageBox.Show(this, Properties.Resources.sub_SelectZhanChun_kc_btn_ok_Click_huoqudingdanshibai);
                return;
            }
            // od is set only after reloadOrder succeeds, so a failed load never leaves a partly
            // loaded order in od.
            od = _od;

            ((dlg_TMPL2)this.Tag).result = RESULT_OK;
            ((dlg_TMPL2)this.Tag).Close();
        }

        /// <summary>
        /// Closes without touching result or od.
        /// </summary>
        private void btn_cancel_Click(object sender, EventArgs e)
        {
            ((dlg_TMPL2)this.Tag).Close();
        }
    }
}
