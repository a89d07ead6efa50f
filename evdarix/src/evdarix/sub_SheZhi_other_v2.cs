using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using CommonClass;
using LitJson;

namespace evdarix
{
    /// <summary>
    /// "Other settings" page shown in fr_TEMPLE_SheZhi: the time a business day starts, and the
    /// service charge of each dish category (a time window and a percentage). Each part has its
    /// own save button.
    /// </summary>
    public partial class sub_SheZhi_other_v2 : UserControl
    {
        /// <summary>
        /// Times are stored and shown as hours and minutes, e.g. "08:30".
        /// </summary>
        private const string TIME_FORMAT = "HH:mm";

        public sub_SheZhi_other_v2()
        {
            InitializeComponent();
        }

        private void sub_SheZhi_other_v2_Load(object sender, EventArgs e)
        {
            // Layout runs first, so rows are added to a grid whose columns are already sized.
            loadControls();
            loadWorkDayBeginTime();
            loadFuwufei();
        }

        /// <summary>
        /// Sizes and places both group boxes; every size goes through ctlLayout.getLength.
        /// </summary>
        public void loadControls()
        {
            this.Width = ctlLayout.getLength(960);
            int common_gap = ctlLayout.getLength(20);
            int common_side_gap = ctlLayout.getLength(140);
            int btn_width = ctlLayout.getLength(150);
            int btn_height = ctlLayout.getLength(30);

            //营业时间
            gb_workday.Text = Properties.Resources.sub_SheZhi_other_shezhiyingyeshijian;
            // Where getLength returns its input unchanged, this is 960 - 2 * 20 = 920, the
            // designer width.
            gb_workday.Width = this.Width - common_gap * 2;
            gb_workday.Top = common_gap;
            gb_workday.Left = common_gap;

            lb_begintime.Left = common_side_gap;
            lb_begintime.Top = ctlLayout.getLength(40);
            dtp_begintime.Left = lb_begintime.Right + ctlLayout.getLength(10);
            // Centres the picker on the label's line. The offset can be negative: (12 - 21) / 2 =
            // -4 with integer division.
            dtp_begintime.Top = lb_begintime.Top + (lb_begintime.Height - dtp_begintime.Height) / 2;

            btn_workday_save.setText(Properties.Resources.sub_HuiYuan_SheBeiSheZhi_baocunshezhi);
            btn_workday_save.Width = btn_width;
            btn_workday_save.Height = btn_height;
            // The button's right edge sits common_side_gap in from the box's right edge, mirroring
            // the label's indent. At unit scale this is 920 - 140 - 150 = 630.
            btn_workday_save.Left = gb_workday.Width - common_side_gap - btn_width;
            btn_workday_save.Top = lb_begintime.Top + (lb_begintime.Height - btn_height) / 2;
            btn_workday_save.setBg(Properties.Resources.btn_green, Properties.Resources.btn_green_down, Properties.Resources.btn_green_cover);
            // loadControls is public and may run again. Removing before adding keeps a single
            // handler, so one click saves once.
            btn_workday_save.Click -= btn_workday_save_Click;
            btn_workday_save.Click += btn_workday_save_Click;

            gb_workday.Height = btn_workday_save.Bottom + common_gap;

            //服务费
            gb_fuwufei.Text = Properties.Resources.sub_SheZhi_other_shezhifuwufei;
            gb_fuwufei.Width = gb_workday.Width;
            gb_fuwufei.Top = gb_workday.Bottom + common_gap;
            gb_fuwufei.Left = gb_workday.Left;

            dgv_fuwufei.Left = common_side_gap;
            dgv_fuwufei.Top = ctlLayout.getLength(40);
            // At unit scale this is 920 - 2 * 140 = 640, matching the designer grid.
            dgv_fuwufei.Width = gb_fuwufei.Width - common_side_gap * 2;
            dgv_fuwufei.Height = ctlLayout.getLength(400);
            dgv_fuwufei.ColumnHeadersHeight = ctlLayout.getLength(35);
            // The columns split 40/20/20/20 of the grid width.
            col_sjclname.Width = Convert.ToInt32(dgv_fuwufei.Width * 0.4);
            col_starttime.Width = Convert.ToInt32(dgv_fuwufei.Width * 0.2);
            col_endtime.Width = Convert.ToInt32(dgv_fuwufei.Width * 0.2);
            // The last column takes what is left, which absorbs the rounding of the other three
            // and keeps 3 px inside the grid width. For 640 it is 640 - 256 - 128 - 128 - 3 = 125.
            col_baifenbi.Width = dgv_fuwufei.Width - col_sjclname.Width - col_starttime.Width - col_endtime.Width - 3;

            btn_fuwufei_save.setText(Properties.Resources.sub_HuiYuan_SheBeiSheZhi_baocunshezhi);
            btn_fuwufei_save.Width = btn_width;
            btn_fuwufei_save.Height = btn_height;
            btn_fuwufei_save.Left = dgv_fuwufei.Right - btn_width;
            btn_fuwufei_save.Top = dgv_fuwufei.Bottom + ctlLayout.getLength(15);
            btn_fuwufei_save.setBg(Properties.Resources.btn_green, Properties.Resources.btn_green_down, Properties.Resources.btn_green_cover);
            btn_fuwufei_save.Click -= btn_fuwufei_save_Click;
            btn_fuwufei_save.Click += btn_fuwufei_save_Click;

            gb_fuwufei.Height = btn_fuwufei_save.Bottom + common_gap;

            this.Height = gb_fuwufei.Bottom + common_gap;
        }

        #region 营业时间

        /// <summary>
        /// Shows the stored start time; with none stored the picker shows 00:00.
        /// </summary>
        private void loadWorkDayBeginTime()
        {
            // This is set before the lookup, so every early return leaves midnight rather than a
            // value from an earlier load.
            dtp_begintime.Value = DateTime.Today;

            JsonData time = new JsonData();
            int ret = processor.getWorkDayBeginTime(ref time);
            // Only 2 counts as success; any other result shows the failure message.
            if (2 != ret)
            {
                MessageBox.Show(this, Properties.Resources.sub_SheZhi_other_v2_loadWorkDayBeginTime_jiazaishibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                return;
            }
            // With no row stored the reply is an empty list, not a record.
            if (null == time || !time.IsObject || !time.ContainsKey(workdaybegintime.begintime))
            {
                return;
            }
            string begintime;
            // The stored text goes through the same parser as user input. Text that does not read
            // as a time is ignored, and the picker stays at 00:00.
            if (parseTime(time[workdaybegintime.begintime].ToString(), out begintime))
            {
                dtp_begintime.Value = DateTime.Today.Add(TimeSpan.Parse(begintime, CultureInfo.InvariantCulture));
            }
        }

        private void btn_workday_save_Click(object sender, EventArgs e)
        {
            // The picker only yields valid times, so the text sent is always like "06:00".
            string begintime = dtp_begintime.Value.ToString(TIME_FORMAT, CultureInfo.InvariantCulture);
            if (2 == processor.saveWorkDayBeginTime(begintime))
            {
                MessageBox.Show(this, Properties.Resources.shezhi_adaystart_btn_ok_Click_shijianbaocunchenggong, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
            }
            else
            {
                MessageBox.Show(this, Properties.Resources.shezhi_adaystart_btn_ok_Click_shijianbaocunshibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
            }
        }

        #endregion 营业时间

        #region 服务费

        /// <summary>
        /// One row per dish category: each first-level category followed by its second-level
        /// ones, each row holding its fuwufei record in Tag with the stored rule filled in.
        /// </summary>
        private void loadFuwufei()
        {
            // This also runs after a successful save, so the grid is cleared first; otherwise rows
            // would be duplicated.
            dgv_fuwufei.Rows.Clear();

            List<JsonData> foodtypes = new List<JsonData>();
            int ret = processor.getFoodType("", "", ref foodtypes);
            // Unlike the start-time lookup, only a negative result is a failure here. Zero
            // categories gives an empty grid.
            if (0 > ret)
            {
                MessageBox.Show(this, Properties.Resources.caiping_detail_ccb_foodtype_Click_caileijiazaishibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                return;
            }

            List<JsonData> settings = new List<JsonData>();
            if (0 > processor.getFuwufeiSetting(ref settings))
            {
                MessageBox.Show(this, Properties.Resources.sub_SheZhi_other_v2_loadFuwufei_jiazaishibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                return;
            }

            foreach (JsonData lvl1 in foodtypes)
            {
                // Only layer "1" entries start a group, so a second-level entry whose parent is
                // missing never gets a row. Rows follow the order of foodtypes.
                if ("1" != lvl1[foodtype.layer].ToString())
                {
                    continue;
                }
                addFuwufeiRow(lvl1, settings, "");
                foreach (JsonData lvl2 in foodtypes)
                {
                    // A child belongs to a parent when its sjdlId equals the parent's sjclId.
                    if ("2" == lvl2[foodtype.layer].ToString() && lvl1[foodtype.sjclId].ToString() == lvl2[foodtype.sjdlId].ToString())
                    {
                        // Second-level names are indented under their parent.
                        addFuwufeiRow(lvl2, settings, "　　");
                    }
                }
            }
        }

        private void addFuwufeiRow(JsonData ft, List<JsonData> settings, string indent)
        {
            string id = ft[foodtype.sjclId].ToString();
            string name = ft[foodtype.sjclName].ToString();
            JsonData item = fuwufei.create(id, name, ft[foodtype.sjdlId].ToString(), ft[foodtype.layer].ToString());
            // A stored rule for this id replaces the blank default. The current category's name,
            // parent id and layer are passed in both cases.
            JsonData saved = fuwufei.find(settings, id);
            if (null != saved)
            {
                item = fuwufei.create(saved, name, ft[foodtype.sjdlId].ToString(), ft[foodtype.layer].ToString());
            }

            // Values must follow the column order: name, start, end, percentage. The indent goes
            // only into the shown name.
            int index = dgv_fuwufei.Rows.Add(indent + name, item[fuwufei.fuwufei_starttime].ToString(),
                item[fuwufei.fuwufei_endtime].ToString(), item[fuwufei.fuwufei_baifenbi].ToString());
            // The save handler writes the edited values back into this record and sends it.
            dgv_fuwufei.Rows[index].Tag = item;
        }

        /// <summary>
        /// Checks every row and saves the rows that have a percentage; a row whose percentage is
        /// empty has no service charge. Times are optional and, when given, are "时:分".
        /// </summary>
        private void btn_fuwufei_save_Click(object sender, EventArgs e)
        {
            // Commits the cell still being edited, so its typed text is in Value when the rows are
            // read.
            dgv_fuwufei.EndEdit();

            List<JsonData> lst = new List<JsonData>();
            foreach (DataGridViewRow row in dgv_fuwufei.Rows)
            {
                string starttime, endtime, baifenbi;
                // The first invalid cell stops the whole save, and rows already collected are not
                // sent.
                if (!parseTime(cellText(row, col_starttime), out starttime))
                {
                    showCellError(row, col_starttime, Properties.Resources.sub_SheZhi_other_v2_btn_fuwufei_Click_shijiangeshi);
                    return;
                }
                if (!parseTime(cellText(row, col_endtime), out endtime))
                {
                    showCellError(row, col_endtime, Properties.Resources.sub_SheZhi_other_v2_btn_fuwufei_Click_shijiangeshi);
                    return;
                }
                baifenbi = cellText(row, col_baifenbi);
                if (0 >= baifenbi.Length)
                {
                    // Times without a percentage would be lost on saving, so they are refused.
                    if (0 < starttime.Length || 0 < endtime.Length)
                    {
                        showCellError(row, col_baifenbi, Properties.Resources.sub_SheZhi_other_v2_btn_fuwufei_Click_baifenbi);
                        return;
                    }
                    continue;
                }
                decimal de;
                // Accepts 0 to 100 inclusive. "0" is saved as a rule rather than treated as empty.
                // With invariant culture the comma is a group separator, so "12,5" reads as 125
                // and is refused.
                if (!decimal.TryParse(baifenbi, NumberStyles.Number, CultureInfo.InvariantCulture, out de) || 0 > de || 100 < de)
                {
                    showCellError(row, col_baifenbi, Properties.Resources.sub_SheZhi_other_v2_btn_fuwufei_Click_baifenbi);
                    return;
                }

                // Tag is the row's own record, so it is changed in place even if the save then
                // fails.
                JsonData item = (JsonData)row.Tag;
                item[fuwufei.fuwufei_starttime] = starttime;
                item[fuwufei.fuwufei_endtime] = endtime;
                // Always written with a dot. Decimal keeps the typed scale, so "12.50" stays
                // "12.50".
                item[fuwufei.fuwufei_baifenbi] = de.ToString(CultureInfo.InvariantCulture);
                lst.Add(item);
            }

            // The server replaces all stored rules with this list, so categories left empty lose
            // their rule.
            if (2 == processor.saveFuwufeiSetting(lst))
            {
                MessageBox.Show(this, Properties.Resources.shezhi_fuwufei_btn_ok_Click_fuwufeichenggong, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                // Reloading shows the normalised values; for example, "8:30" comes back as
                // "08:30".
                loadFuwufei();
            }
            else
            {
                MessageBox.Show(this, Properties.Resources.shezhi_fuwufei_btn_ok_Click_fuwufeishibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
            }
        }

        private static string cellText(DataGridViewRow row, DataGridViewColumn col)
        {
            object v = row.Cells[col.Index].Value;
            // An empty cell has a null Value. Trimming makes a cell of spaces count as empty.
            return null == v ? string.Empty : v.ToString().Trim();
        }

        private void showCellError(DataGridViewRow row, DataGridViewColumn col, string msg)
        {
            // Moving the current cell selects the offending cell before the message shows.
            dgv_fuwufei.CurrentCell = row.Cells[col.Index];
            MessageBox.Show(this, msg, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
        }

        #endregion 服务费

        /// <summary>
        /// Accepts "H:mm" or "HH:mm" (e.g. "8:30") and gives it back as "08:30". Empty text is
        /// valid and gives "".
        /// </summary>
        private static bool parseTime(string text, out string time)
        {
            // This is assigned before any return, so a failed or empty parse always yields "".
            time = string.Empty;
            text = text.Trim();
            if (0 >= text.Length)
            {
                return true;
            }
            DateTime dt;
            // Hours take one or two digits and minutes exactly two: "8:30" and "08:30" pass, while
            // "8:5" and "25:00" fail.
            if (!DateTime.TryParseExact(text, new string[] { "H:mm", "HH:mm" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
            {
                return false;
            }
            time = dt.ToString(TIME_FORMAT, CultureInfo.InvariantCulture);
            return true;
        }
    }
}
