using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CommonClass;

namespace evdarix.yuding
{
    /// <summary>
    /// 预订：left, the reservations of one day (optionally of one state) as cards, paged with the
    /// ctlLayout page buttons; right, the form that records a new reservation. The time window
    /// (sub_yuding_set) opens from the button beside the query.
    /// </summary>
    public partial class sub_yuding_record : UserControl
    {
        /// <summary>
        /// Check-box column added to the table list; checked tables are reserved.
        /// </summary>
        private const string col_xuanze = "xuanze";
        private DataTable desk_items = new DataTable();

        public sub_yuding_record()
        {
            InitializeComponent();
        }

        private void sub_yuding_record_Load(object sender, EventArgs e)
        {
            loadControls();
            loadDgv_desk_items();
            getYuding();
        }

        private void loadControls()
        {
            Color bgColor = Color.FromArgb(242, 242, 242);
            int margin = ctlLayout.getLength(15);
            int edit_W = ctlLayout.getLength(420);
            // The edit form takes a fixed width on the right; the list gets the rest.
            int list_W = this.Width - edit_W;

            //查询栏：日期、状态、查询、预订设置
            query_pl.Width = list_W;
            query_pl.Height = ctlLayout.getLength(70);
            query_pl.Top = 0;
            query_pl.Left = 0;
            query_pl.BackColor = bgColor;

            dtp_date.Width = ctlLayout.getLength(140);
            dtp_date.Left = margin;
            dtp_date.Top = (query_pl.Height - dtp_date.Height) / 2;
            dtp_date.Value = DateTime.Today;

            cbb_state.Width = ctlLayout.getLength(190);
            cbb_state.Left = dtp_date.Right + margin;
            cbb_state.Top = (query_pl.Height - cbb_state.Height) / 2;
            cbb_state.SelectedIndex = 0;

            btn_query.setText("");
            btn_query.Width = ctlLayout.getLength(60);
            btn_query.Height = ctlLayout.getLength(60);
            btn_query.Left = cbb_state.Right + margin;
            btn_query.Top = (query_pl.Height - btn_query.Height) / 2;
            btn_query.setBg(Properties.Resources.baobiao_btn_find, Properties.Resources.baobiao_btn_find_down, Properties.Resources.baobiao_btn_find_cover);

            btn_set.setText(Properties.Resources.sub_yuding_record_yudingshezhi);
            btn_set.Width = ctlLayout.getLength(150);
            btn_set.Height = ctlLayout.getLength(40);
            btn_set.Left = query_pl.Width - btn_set.Width - margin;
            btn_set.Top = (query_pl.Height - btn_set.Height) / 2;
            btn_set.setBg(Properties.Resources.btn_gray, Properties.Resources.btn_gray_down, Properties.Resources.btn_gray_cover);

            //预订列表与分页
            page_pl.Width = list_W;
            page_pl.Height = ctlLayout.getLength(50);
            page_pl.Left = 0;
            page_pl.Top = this.Height - page_pl.Height;

            yuding_pl.Width = list_W;
            // Fills the gap between the query bar and the page bar, so both must be placed first.
            yuding_pl.Height = page_pl.Top - query_pl.Bottom;
            yuding_pl.Left = 0;
            yuding_pl.Top = query_pl.Bottom;

            //新预订
            edit_pl.Width = edit_W;
            edit_pl.Height = this.Height;
            edit_pl.Left = list_W;
            edit_pl.Top = 0;
            edit_pl.BackColor = bgColor;

            lb_renshu.Text = Properties.Resources.sub_yuding_page_loadDgv_desk_items_renshu + "：";
            // Rounds up to the next whole hour. At 14:37 this gives 15:00 today; during the 23
            // o'clock hour AddHours(24) gives 00:00 tomorrow.
            dtp_time.Value = DateTime.Today.AddHours(DateTime.Now.Hour + 1);

            btn_save.setText(Properties.Resources.sub_Diandan_yuding);
            btn_save.Width = ctlLayout.getLength(150);
            btn_save.Height = ctlLayout.getLength(40);
            btn_save.Left = edit_pl.Width - btn_save.Width - margin;
            btn_save.Top = edit_pl.Height - btn_save.Height - margin;
            btn_save.setBg(Properties.Resources.btn_green, Properties.Resources.btn_green_down, Properties.Resources.btn_green_cover);

            dgv_desk.Width = edit_pl.Width - dgv_desk.Left - margin;
            // Reaches down to the save button, so btn_save must be positioned before this.
            dgv_desk.Height = btn_save.Top - dgv_desk.Top - margin;
        }

        /// <summary>
        /// The tables in use, with a check box each; several may be reserved together.
        /// </summary>
        private void loadDgv_desk_items()
        {
            // A fresh table on each load drops all earlier ticks.
            desk_items = new DataTable();
            // Added before the tables are read, so the check box is the first column.
            desk_items.Columns.Add(col_xuanze, typeof(bool));
            // The state is passed wrapped in single quotes. A failure is reported but the grid is
            // still bound.
            if (0 > processor.getDesktops(string.Empty, string.Empty, string.Empty, "'" + desktop.STATE_USE + "'", ref desk_items))
            {
                MessageBox.Show(this, Properties.Resources.sub_Desktops_loadDesktops_canzhuojiazaishibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
            }
            foreach (DataRow row in desk_items.Rows)
            {
                // New rows hold DBNull in the bool column. Setting false makes every box start
                // unticked.
                row[col_xuanze] = false;
            }
            dgv_desk.DataSource = desk_items;
            // If a named column is absent, the indexer throws and the rest of the column setup is
            // skipped silently.
            try
            {
                foreach (DataGridViewColumn col in dgv_desk.Columns)
                {
                    col.Visible = false;
                    col.ReadOnly = true;
                }
                dgv_desk.Columns[col_xuanze].ReadOnly = false;
                dgv_desk.Columns[col_xuanze].HeaderText = Properties.Resources.zhuche_shopinfo_modify_xuanzhe;
                dgv_desk.Columns[desktop.seatName].HeaderText = Properties.Resources.sub_shujutongbu_loadDgv_desktops_zhuoming;
                dgv_desk.Columns[desktop.areaName].HeaderText = Properties.Resources.sub_shujutongbu_loadDgv_desktops_quyu;
                dgv_desk.Columns[desktop.seatPeopleNum].HeaderText = Properties.Resources.sub_yuding_page_loadDgv_desk_items_renshu;
                dgv_desk.Columns[desktop.workState].HeaderText = Properties.Resources.sub_shujutongbu_loadDgv_desktops_yingyezhuangtai;
                string[] shown = { col_xuanze, desktop.areaName, desktop.seatName, desktop.seatPeopleNum, desktop.workState };
                // The four data columns share what remains after a reserved strip, using integer
                // division. If the grid is 370 wide and the strip 60, each gets 77.
                int width = (dgv_desk.ClientSize.Width - ctlLayout.getLength(60)) / (shown.Length - 1);
                for (int i = 0; i < shown.Length; i++)
                {
                    dgv_desk.Columns[shown[i]].Visible = true;
                    // Index 0 is the check-box column, which gets a fixed narrow width.
                    dgv_desk.Columns[shown[i]].Width = 0 == i ? ctlLayout.getLength(50) : width;
                }
            }
            catch { }
        }

        private void dgv_desk_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // A ticked box stays in edit until committed; commit it so the row reads it at once.
            if (0 <= e.RowIndex && dgv_desk.Columns[e.ColumnIndex].Name == col_xuanze)
            {
                dgv_desk.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void btn_query_Click(object sender, EventArgs e)
        {
            getYuding();
        }

        /// <summary>
        /// The reservations of the chosen day; a state other than the first (all) is sent as a
        /// filter on the state field. The view gives one row per reserved table, so the rows of
        /// one reservation make one card that lists its tables.
        /// </summary>
        private void getYuding()
        {
            string key = string.Empty;
            string condition = string.Empty;
            // Index 0 is 全部, which sends no filter. Otherwise the item text itself is the filter,
            // so the combo items must match the stored state text.
            if (0 < cbb_state.SelectedIndex)
            {
                key = yudingInfo.State;
                condition = cbb_state.Text;
            }
            DataTable tb = new DataTable();
            // Only the first page of records is fetched. Paging below is over the cards, not the
            // query. On an error the method does not return, so the panel is still rebuilt from
            // tb.
            int count = processor.yuding_get_info(dtp_date.Value.ToString(commonDefine.dateTime_formatString_today), dtp_date.Value.ToString(commonDefine.dateTime_formatString_today_end), key, condition, "0", sysInfo.orderspagesize.ToString(), ref tb);
            if (-1 == count)
            {
                MessageBox.Show(this, Properties.Resources.sub_Diandan_diancai_fwqlianjieshibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
            }
            else if (0 > count)
            {
                MessageBox.Show(this, Properties.Resources.sub_yuding_record_getYuding_huoqushibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
            }

            List<string> ids = new List<string>();
            Dictionary<string, DataRow> first = new Dictionary<string, DataRow>();
            Dictionary<string, string> seats = new Dictionary<string, string>();
            foreach (DataRow row in tb.Rows)
            {
                string id = row[yudingInfo.id].ToString();
                // Without a Seatname column every card shows an empty table list.
                string seat = tb.Columns.Contains(yudingInfo.Seatname) ? row[yudingInfo.Seatname].ToString() : "";
                // Rows of one reservation merge into one card, in order of first appearance. For
                // example, rows (7,A1), (7,A2), (8,B3) give two cards with tables "A1,A2" and
                // "B3".
                if (!first.ContainsKey(id))
                {
                    ids.Add(id);
                    first[id] = row;
                    seats[id] = seat;
                }
                else if (0 < seat.Length)
                {
                    seats[id] += "," + seat;
                }
            }

            List<Control> items = new List<Control>();
            foreach (string id in ids)
            {
                DataRow row = first[id];
                myLabel lb = new myLabel();
                lb.Name = id;
                lb.setText(row[yudingInfo.Name] + "  " + row[yudingInfo.Tel] + "\n"
                    + row[yudingInfo.YudingTime] + "  " + Properties.Resources.sub_yuding_page_loadDgv_desk_items_renshu + "：" + row[yudingInfo.PersonNum] + "\n"
                    + Properties.Resources.fr_DianCai_zhuohao + "：" + seats[id] + "\n"
                    + row[yudingInfo.State], ContentAlignment.MiddleLeft);
                lb.Width = ctlLayout.getLength(235);
                lb.Height = ctlLayout.getLength(100);
                lb.setBg(Properties.Resources.diandian_desktop_yuding_text_bg);
                items.Add(lb);
            }
            ctlLayout.loadctls(yuding_pl, items, ctlLayout.getLength(10), true);
            initPagectls();
        }

        /// <summary>
        /// One ctlLayout page button ("第N页") for each page of the card panel.
        /// </summary>
        private void initPagectls()
        {
            // Cleared first so old page buttons do not remain when no content panel is found.
            page_pl.Controls.Clear();
            // Searches only the direct children of yuding_pl.
            Control[] content = yuding_pl.Controls.Find(ctlLayout.MOREBTN_CONTENT, false);
            if (0 >= content.Length)
            {
                return;
            }
            // The page count is the content height over the visible height, by integer division.
            // For example, 1200 over 400 gives 3 buttons.
            int pagecount = content[0].Controls[0].Height / content[0].Height;
            List<Control> btns = new List<Control>();
            for (int i = 0; i < pagecount; i++)
            {
                btns.Add(ctlLayout.createMorepageBtn(i, content[0]));
            }
            ctlLayout.loadctls(page_pl, btns, ctlLayout.getLength(10));
        }

        /// <summary>
        /// 预订：name and phone are required; the checked tables are sent each followed by
        /// CELL_SEPARATOR, as the server splits them.
        /// </summary>
        private void btn_save_Click(object sender, EventArgs e)
        {
            string name = tb_name.Text.Trim();
            if (0 >= name.Length)
            {
                MessageBox.Show(this, Properties.Resources.sub_yuding_record_btn_save_Click_shuruxingming, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                tb_name.Focus();
                return;
            }
            string tel = tb_tel.Text.Trim();
            if (0 >= tel.Length)
            {
                MessageBox.Show(this, Properties.Resources.sub_yuding_record_btn_save_Click_shurudianhua, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                tb_tel.Focus();
                return;
            }

            // Commits a tick still in edit so desk_items sees it before it is read.
            dgv_desk.EndEdit();
            string seatIds = string.Empty;
            foreach (DataRow row in desk_items.Rows)
            {
                // true.Equals is false for DBNull as well as false, so only ticked rows are sent.
                if (true.Equals(row[col_xuanze]))
                {
                    // Tables "12" and "15" give "12" + CELL_SEPARATOR + "15" + CELL_SEPARATOR.
                    // With none ticked an empty string is sent.
                    seatIds += row[desktop.seatId].ToString() + commonFunction.CELL_SEPARATOR;
                }
            }

            // A number typed into the box is only taken into Value when the box loses focus.
            decimal renshu;
            // Text that is not a number falls back to Value. ToString("0") sends a whole number.
            if (!decimal.TryParse(nud_renshu.Text, out renshu))
            {
                renshu = nud_renshu.Value;
            }

            // Seconds are always sent as 00.
            LitJson.JsonData yd = yudingInfo.create(name, "", tel, renshu.ToString("0"), seatIds,
                dtp_time.Value.ToString("yyyy-MM-dd HH:mm:00"), tb_beizhu.Text.Trim(), currentInfo.current_user_id);
            int result = processor.addyuding(yd);
            // Only 2 counts as saved. -1 is shown as a connection failure and anything else as a
            // save failure.
            if (2 != result)
            {
                MessageBox.Show(this, -1 == result ? Properties.Resources.sub_Diandan_diancai_fwqlianjieshibai : Properties.Resources.sub_yuding_record_btn_save_Click_yudingshibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                return;
            }
            MessageBox.Show(this, Properties.Resources.sub_yuding_record_btn_save_Click_yudingchenggong, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
            tb_name.Text = "";
            tb_tel.Text = "";
            tb_beizhu.Text = "";
            // Moves the list to the reserved day before the reload, so the new reservation shows.
            dtp_date.Value = dtp_time.Value.Date;
            loadDgv_desk_items();
            getYuding();
        }

        private void btn_set_Click(object sender, EventArgs e)
        {
            dlg_TMPL2.load_dlg(this, new sub_yuding_set(), Properties.Resources.sub_yuding_record_yudingshezhi);
        }
    }
}
