/*
 * Builds, at run time, a settings panel listing the rows returned by processor.getTeshuyaoqiu,
 * with add, delete and modify actions. loadControls empties the control and then nests a group
 * box, a bordered panel holding the grid with a toolbar strip under it, and a note label. Each
 * piece is sized from the one before, so the control's final height follows the label's bottom.
 * loadDgv_tei_items fills the grid once at build time and again after each successful add or
 * modify and after each delete attempt. Toolbar clicks are dispatched on the integer in each
 * button's Tag, and edits go through teshuyaoqiu_modify shown by dlg_TMPL2.load_dlg.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using CommonClass;

namespace evdarix
{
    public partial class sub_SheZhi_Te_v2 : UserControl
    {
        public sub_SheZhi_Te_v2()
        {
            InitializeComponent();
        }

        private void sub_SheZhi_Te_v2_Load(object sender, EventArgs e)
        {
            loadControls();
        }

        public void loadControls()
        {
            // Clearing first lets a later call rebuild every control instead of stacking a second
            // set on top.
            Controls.Clear();
            this.Width = ctlLayout.getLength(960);
            int common_gap = ctlLayout.getLength(20);
            int common_height = ctlLayout.getLength(70);
            int common_side_gap = ctlLayout.getLength(140);
            int common_sub_title_pl_height = ctlLayout.getLength(35);

            GroupBox gb = new GroupBox();
            this.Controls.Add(gb);
            gb.Text = "特殊要求";
            // The group box spans the control less common_gap on each side, and the inner panel
            // below is narrowed again by common_side_gap on both sides.
            gb.Width = this.Width - common_gap * 2;
            gb.Top = common_gap;
            gb.Left = common_gap;

            Panel pl = new Panel();
            gb.Controls.Add(pl);
            pl.Height = ctlLayout.getLength(425);
            pl.Width = gb.Width - common_side_gap * 2;
            // The panel starts below a band of common_height plus common_gap inside the group box.
            pl.Top = common_height + common_gap;
            pl.Left = common_side_gap;
            pl.BorderStyle = BorderStyle.FixedSingle;
            tei_pl = new Panel();
            pl.Controls.Add(tei_pl);
            tei_pl.Width = pl.Width;
            // The grid area and the strip fill the panel exactly: the grid gets pl.Height minus
            // the strip height, and the strip starts at tei_pl.Bottom.
            tei_pl.Height = pl.Height - common_sub_title_pl_height;
            tei_pl.Top = 0;
            tei_pl.Left = 0;
            dgv_tei_items = new DataGridView();
            tei_pl.Controls.Add(dgv_tei_items);
            dgv_tei_items.Width = tei_pl.Width;
            dgv_tei_items.Height = tei_pl.Height;
            dgv_tei_items.Top = 0;
            dgv_tei_items.Left = 0;
            // The column headers are as tall as the toolbar strip below.
            dgv_tei_items.ColumnHeadersHeight = common_sub_title_pl_height;
            loadTei();
            tei_work_pl = new Panel();
            pl.Controls.Add(tei_work_pl);
            tei_work_pl.Width = tei_pl.Width;
            tei_work_pl.Height = common_sub_title_pl_height;
            tei_work_pl.Top = tei_pl.Bottom;
            tei_work_pl.Left = tei_pl.Left;
            tei_work_pl.BackgroundImage = Properties.Resources.fr_temple_shezhi_sub_title_pl_btns_bg;
            tei_work_pl.BackgroundImageLayout = ImageLayout.Stretch;
            // loadTeiWork reads tei_work_pl.Width and Height, so the size must be set before this
            // call.
            loadTeiWork();

            myLabel lb = new myLabel();
            gb.Controls.Add(lb);
            lb.setText(Properties.Resources.sub_SheZhi_Te_v2_shizhiteshuyaoqiu, false, ContentAlignment.TopLeft);
            lb.Width = pl.Width;
            // Tall enough for four lines of the label's font.
            lb.Height = lb.Font.Height * 4;
            lb.Top = pl.Bottom + ctlLayout.getLength(30);
            lb.Left = pl.Left;
            lb.BackColor = fr_TEMPLE_SheZhi.CONTENT_BACKCOLOR;

            // Heights are worked out bottom-up: the group box ends common_height below the label,
            // and the control ends common_gap below the group box.
            gb.Height = lb.Bottom + common_height;

            this.Height = gb.Bottom + common_gap;
        }

        /// <summary>
        /// tei_pl and tei_work_pl are null until loadControls runs.
        /// </summary>
        Panel tei_pl;
        Panel tei_work_pl;
        DataGridView dgv_tei_items = new DataGridView();

        private void loadTei()
        {
            // Read-only, single full-row selection and no user row adding or deleting: data
            // changes only through the toolbar buttons.
            dgv_tei_items.ScrollBars = ScrollBars.Vertical;
            dgv_tei_items.ReadOnly = true;
            dgv_tei_items.BackgroundColor = Color.White;
            dgv_tei_items.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv_tei_items.AllowUserToAddRows = false;
            dgv_tei_items.AllowUserToDeleteRows = false;
            dgv_tei_items.AllowUserToOrderColumns = true;
            dgv_tei_items.MultiSelect = false;
            dgv_tei_items.Location = new System.Drawing.Point(0, 0);
            dgv_tei_items.RowTemplate.Height = 23;
            dgv_tei_items.TabIndex = 0;
            dgv_tei_items.CellBorderStyle = DataGridViewCellBorderStyle.Single;
            dgv_tei_items.GridColor = Color.FromArgb(205, 205, 205);
            dgv_tei_items.Paint += dgv_tei_items_Paint;

            loadDgv_tei_items();
        }

        private void dgv_tei_items_Paint(object sender, PaintEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            // Inset to Width-1 and Height-1 so that the right and bottom edges of the one-pixel
            // frame land on the last visible pixel; the grey matches GridColor.
            e.Graphics.DrawRectangle(new Pen(Color.FromArgb(205, 205, 205)), new Rectangle(0, 0, dgv.Width - 1, dgv.Height - 1));
        }

        private void loadTeiWork()
        {
            tei_work_pl.Controls.Clear();
            int btn_gap = ctlLayout.getLength(4);
            int btn_height = tei_work_pl.Height;
            // Buttons are square, as tall as the strip.
            int btn_width = btn_height;

            // Tags 0, 1 and 2 are mapped by teiwork_Click to add, delete and modify.
            int index = 0;

            //添加要求
            myLabel btn = new myLabel();
            btn.Tag = index++;
            btn.setWidth(btn_width);
            btn.setHeight(btn_height);
            btn.Top = 0;
            btn.Left = 0;
            btn.setBg(Properties.Resources.btn_add, Properties.Resources.btn_add_down, Properties.Resources.btn_add_cover);
            btn.Click += teiwork_Click;
            tei_work_pl.Controls.Add(btn);

            //删除要求
            btn = new myLabel();
            btn.Tag = index++;
            btn.setWidth(btn_width);
            btn.setHeight(btn_height);
            btn.Top = 0;
            // Placed right of the last control added, which is the add button, so add and delete
            // sit side by side at the left edge.
            btn.Left = tei_work_pl.Controls[tei_work_pl.Controls.Count - 1].Right;
            btn.setBg(Properties.Resources.btn_del, Properties.Resources.btn_del_down, Properties.Resources.btn_del_cover);
            btn.Click += teiwork_Click;
            tei_work_pl.Controls.Add(btn);

            //修改要求
            btn = new myLabel();
            btn.Tag = index++;
            btn.setWidth(btn_width);
            btn.setHeight(btn_height);
            btn.Top = 0;
            // Modify is pinned to the strip's right edge.
            btn.Left = tei_work_pl.Width - btn_width;
            btn.setBg(Properties.Resources.btn_modify, Properties.Resources.btn_modify_down, Properties.Resources.btn_modify_cover);
            btn.Click += teiwork_Click;
            tei_work_pl.Controls.Add(btn);
        }

        private void teiwork_Click(object sender, EventArgs e)
        {
            // Tag must hold a boxed int set in loadTeiWork; the unboxing cast throws otherwise.
            int index = (int)((Control)sender).Tag;

            if (0 == index)
            {
                addTei();
            }
            else if (2 == index)
            {
                // CurrentRow is null when the grid has no current row, for example after
                // DataSource was set to null. That case and a negative index show the same
                // message.
                if (null == dgv_tei_items.CurrentRow)
                {
                    MessageBox.Show(this, Properties.Resources.sub_SheZhi_Te_v2_teiwork_Click_xuanzexiugaiquyu);
                }
                else
                {
                    if (0 > dgv_tei_items.CurrentRow.Index)
                    {
                        MessageBox.Show(this, Properties.Resources.sub_SheZhi_Te_v2_teiwork_Click_xuanzexiugaiquyu);
                    }
                    else
                    {
                        // The columns are read by name, so the table from getTeshuyaoqiu must
                        // contain "teshuyaoqiu_id" and "teshuyaoqiu_name".
                        modifyTei(dgv_tei_items["teshuyaoqiu_id", dgv_tei_items.CurrentRow.Index].Value.ToString(), dgv_tei_items["teshuyaoqiu_name", dgv_tei_items.CurrentRow.Index].Value.ToString());
                    }
                }
            }
            else if (1 == index)
            {
                // Same checks as modify, but with the delete message, and it leads to delTei.
                if (null == dgv_tei_items.CurrentRow)
                {
                    MessageBox.Show(this, Properties.Resources.sub_SheZhi_Te_v2_teiwork_Click_xuanzeshanchuquyu);
                }
                else
                {
                    if (0 > dgv_tei_items.CurrentRow.Index)
                    {
                        MessageBox.Show(this, Properties.Resources.sub_SheZhi_Te_v2_teiwork_Click_xuanzeshanchuquyu);
                    }
                    else
                    {
                        delTei(dgv_tei_items["teshuyaoqiu_id", dgv_tei_items.CurrentRow.Index].Value.ToString(), dgv_tei_items["teshuyaoqiu_name", dgv_tei_items.CurrentRow.Index].Value.ToString());
                    }
                }
            }
        }

        private void loadDgv_tei_items()
        {
            DataTable dt = new DataTable();

            int result = processor.getTeshuyaoqiu(ref dt);

            // A negative result shows an error. Zero means no request is left (for example after
            // deleting the last one), so the grid is emptied.
            if (0 > result)
            {
                MessageBox.Show(this, Properties.Resources.diancai_teshuyaoqiu_loadTe_jiazaishibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                return;
            }
            else if (0 == result)
            {
                dgv_tei_items.DataSource = null;
                return;
            }

            // Headers and widths are applied only when rows are bound; on an error or a zero
            // result they are left as they were.
            dgv_tei_items.DataSource = dt;

            dgv_tei_items.RowHeadersVisible = false;
            dgv_tei_items.Columns["teshuyaoqiu_id"].HeaderText = Properties.Resources.sub_ZaiXianDianDan_getorders_xuhao;
            dgv_tei_items.Columns["teshuyaoqiu_name"].HeaderText = Properties.Resources.fr_XiaoShouShouYing_teshuyaoqiu;

            // A 700-pixel-wide grid gives columns of 140 and 560.
            dgv_tei_items.Columns["teshuyaoqiu_id"].Width = Convert.ToInt32(dgv_tei_items.Width * 0.2);
            dgv_tei_items.Columns["teshuyaoqiu_name"].Width = Convert.ToInt32(dgv_tei_items.Width * 0.8);
        }

        private void addTei()
        {
            // Mode 1 with empty id and name; the grid is reloaded only when load_dlg returns 1.
            if (1 != dlg_TMPL2.load_dlg(this
                , new teshuyaoqiu_modify("", "", 1), Properties.Resources.sub_SheZhi_Te_v2_xinzengyaoqiu))
            {
                return;
            }

            loadDgv_tei_items();
        }

        private void modifyTei(string id, string name)
        {
            // Mode 2 with the selected row's id and name; the grid is reloaded only when load_dlg
            // returns 1.
            if (1 != dlg_TMPL2.load_dlg(this
                , new teshuyaoqiu_modify(id, name, 2), Properties.Resources.sub_SheZhi_Te_v2_xiugaiyaoqiu))
            {
                return;
            }

            loadDgv_tei_items();
        }

        private void delTei(string teiid, string teiname)
        {
            // Only a return value of 2 counts as success. The message joins a shared prefix, the
            // row's name, and a success or failure suffix.
            if (2 == processor.delTeshuyaoqiu(teiid))
            {
                MessageBox.Show(this, Properties.Resources.sub_SheZhi_Te_v2_delTei_shanchuyaoqiuchenggong + teiname + Properties.Resources.huiyuan_modify_btn_ok_Click_chenggong);
            }
            else
            {
                MessageBox.Show(this, Properties.Resources.sub_SheZhi_Te_v2_delTei_shanchuyaoqiuchenggong + teiname + Properties.Resources.huiyuan_modify_btn_ok_Click_shibai);
            }

            // Reloads whether or not the delete succeeded.
            loadDgv_tei_items();
        }
    }
}
