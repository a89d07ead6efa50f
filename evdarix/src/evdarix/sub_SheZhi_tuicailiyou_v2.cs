using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using CommonClass;

namespace evdarix
{
    public partial class sub_SheZhi_tuicailiyou_v2 : UserControl
    {
        public sub_SheZhi_tuicailiyou_v2()
        {
            InitializeComponent();
        }

        private void sub_SheZhi_tuicailiyou_v2_Load(object sender, EventArgs e)
        {
            loadControls();
        }

        /// <summary>
        /// Rebuilds the whole page, so Controls is cleared first; a second call would otherwise
        /// stack another group box. Every size goes through ctlLayout.getLength rather than being
        /// used as raw pixels.
        /// </summary>
        public void loadControls()
        {
            Controls.Clear();
            this.Width = ctlLayout.getLength(960);
            int common_gap = ctlLayout.getLength(20);
            int common_height = ctlLayout.getLength(70);
            int common_side_gap = ctlLayout.getLength(140);
            int common_sub_title_pl_height = ctlLayout.getLength(35);

            GroupBox gb = new GroupBox();
            this.Controls.Add(gb);
            gb.Text = Properties.Resources.fr_XiaoShouShouYing_tuicailiyou;
            gb.Width = this.Width - common_gap * 2;
            gb.Top = common_gap;
            gb.Left = common_gap;

            Panel pl = new Panel();
            gb.Controls.Add(pl);
            pl.Height = ctlLayout.getLength(425);
            pl.Width = gb.Width - common_side_gap * 2;
            pl.Top = common_height + common_gap;
            pl.Left = common_side_gap;
            pl.BorderStyle = BorderStyle.FixedSingle;
            tui_pl = new Panel();
            pl.Controls.Add(tui_pl);
            tui_pl.Width = pl.Width;
            // The grid panel leaves one strip height free at the bottom of pl, and tui_work_pl is
            // placed at tui_pl.Bottom. With getLength returning its input, that gives 425 = 390
            // grid + 35 button strip.
            tui_pl.Height = pl.Height - common_sub_title_pl_height;
            tui_pl.Top = 0;
            tui_pl.Left = 0;
            dgv_tui_items = new DataGridView();
            tui_pl.Controls.Add(dgv_tui_items);
            dgv_tui_items.Width = tui_pl.Width;
            dgv_tui_items.Height = tui_pl.Height;
            dgv_tui_items.Top = 0;
            dgv_tui_items.Left = 0;
            dgv_tui_items.ColumnHeadersHeight = common_sub_title_pl_height;
            // This must run after the grid is sized, because loadDgv_tui_items sets column widths
            // from dgv_tui_items.Width.
            loadTui();
            tui_work_pl = new Panel();
            pl.Controls.Add(tui_work_pl);
            tui_work_pl.Width = tui_pl.Width;
            tui_work_pl.Height = common_sub_title_pl_height;
            tui_work_pl.Top = tui_pl.Bottom;
            tui_work_pl.Left = tui_pl.Left;
            tui_work_pl.BackgroundImage = Properties.Resources.fr_temple_shezhi_sub_title_pl_btns_bg;
            tui_work_pl.BackgroundImageLayout = ImageLayout.Stretch;
            loadTuiWork();

            myLabel lb = new myLabel();
            gb.Controls.Add(lb);
            lb.setText(Properties.Resources.sub_SheZhi_tuicailiyou_v2_shizhiliyou, false, ContentAlignment.TopLeft);
            lb.Width = pl.Width;
            lb.Height = lb.Font.Height * 4;
            lb.Top = pl.Bottom + ctlLayout.getLength(30);
            lb.Left = pl.Left;
            lb.BackColor = fr_TEMPLE_SheZhi.CONTENT_BACKCOLOR;

            // The group box height can only be set once the label below pl has been positioned.
            // The control's own height then follows from the group box.
            gb.Height = lb.Bottom + common_height;

            this.Height = gb.Bottom + common_gap;
        }

        Panel tui_pl;
        Panel tui_work_pl;
        DataGridView dgv_tui_items = new DataGridView();

        private void loadTui()
        {
            dgv_tui_items.ScrollBars = ScrollBars.Vertical;
            dgv_tui_items.ReadOnly = true;
            dgv_tui_items.BackgroundColor = Color.White;
            dgv_tui_items.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv_tui_items.AllowUserToAddRows = false;
            dgv_tui_items.AllowUserToDeleteRows = false;
            dgv_tui_items.AllowUserToOrderColumns = true;
            dgv_tui_items.MultiSelect = false;
            dgv_tui_items.Location = new System.Drawing.Point(0, 0);
            dgv_tui_items.RowTemplate.Height = 23;
            dgv_tui_items.TabIndex = 0;
            dgv_tui_items.CellBorderStyle = DataGridViewCellBorderStyle.Single;
            dgv_tui_items.GridColor = Color.FromArgb(205, 205, 205);
            dgv_tui_items.Paint += dgv_tui_items_Paint;

            loadDgv_tui_items();
        }

        /// <summary>
        /// The border is drawn at Width-1 and Height-1 so its right and bottom lines stay inside
        /// the control. It uses the same grey as GridColor, so it matches the cell lines.
        /// </summary>
        private void dgv_tui_items_Paint(object sender, PaintEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            e.Graphics.DrawRectangle(new Pen(Color.FromArgb(205, 205, 205)), new Rectangle(0, 0, dgv.Width - 1, dgv.Height - 1));
        }

        /// <summary>
        /// Button Tags are 0 add, 1 delete and 2 modify, in creation order. tuiwork_Click
        /// dispatches on these values, so reordering changes what each button does.
        /// </summary>
        private void loadTuiWork()
        {
            tui_work_pl.Controls.Clear();
            int btn_gap = ctlLayout.getLength(4);
            int btn_height = tui_work_pl.Height;
            // Buttons are square, as tall as the strip.
            int btn_width = btn_height;

            int index = 0;

            //添加理由
            myLabel btn = new myLabel();
            btn.Tag = index++;
            btn.setWidth(btn_width);
            btn.setHeight(btn_height);
            btn.Top = 0;
            btn.Left = 0;
            btn.setBg(Properties.Resources.btn_add, Properties.Resources.btn_add_down, Properties.Resources.btn_add_cover);
            btn.Click += tuiwork_Click;
            tui_work_pl.Controls.Add(btn);

            //删除理由
            btn = new myLabel();
            btn.Tag = index++;
            btn.setWidth(btn_width);
            btn.setHeight(btn_height);
            btn.Top = 0;
            // Sits against the right edge of the last control added, which is the add button.
            btn.Left = tui_work_pl.Controls[tui_work_pl.Controls.Count - 1].Right;
            btn.setBg(Properties.Resources.btn_del, Properties.Resources.btn_del_down, Properties.Resources.btn_del_cover);
            btn.Click += tuiwork_Click;
            tui_work_pl.Controls.Add(btn);

            //修改理由
            btn = new myLabel();
            btn.Tag = index++;
            btn.setWidth(btn_width);
            btn.setHeight(btn_height);
            btn.Top = 0;
            // The modify button is pinned to the strip's right edge, not placed after delete.
            btn.Left = tui_work_pl.Width - btn_width;
            btn.setBg(Properties.Resources.btn_modify, Properties.Resources.btn_modify_down, Properties.Resources.btn_modify_cover);
            btn.Click += tuiwork_Click;
            tui_work_pl.Controls.Add(btn);
        }

        private void tuiwork_Click(object sender, EventArgs e)
        {
            // The unbox assumes sender is one of the strip buttons, whose Tag is an int.
            int index = (int)((Control)sender).Tag;

            if (0 == index)
            {
                addTui();
            }
            else if (2 == index)
            {
                if (null == dgv_tui_items.CurrentRow)
                {
                    MessageBox.Show(this, Properties.Resources.sub_SheZhi_tuicailiyou_tuiwork_Click_xuanzetuicailiyou);
                }
                else
                {
                    if (0 > dgv_tui_items.CurrentRow.Index)
                    {
                        MessageBox.Show(this, Properties.Resources.sub_SheZhi_tuicailiyou_tuiwork_Click_xuanzetuicailiyou);
                    }
                    else
                    {
                        // The cells are read by column name, so the DataTable from getTuicailiyou
                        // must contain tuicailiyou_id and tuicailiyou_name.
                        modifyTui(dgv_tui_items["tuicailiyou_id", dgv_tui_items.CurrentRow.Index].Value.ToString(), dgv_tui_items["tuicailiyou_name", dgv_tui_items.CurrentRow.Index].Value.ToString());
                    }
                }
            }
            else if (1 == index)
            {
                if (null == dgv_tui_items.CurrentRow)
                {
                    MessageBox.Show(this, Properties.Resources.sub_SheZhi_tuicailiyou_v2_tuiwork_Click_xuanzetuicailiyoushanchu);
                }
                else
                {
                    if (0 > dgv_tui_items.CurrentRow.Index)
                    {
                        MessageBox.Show(this, Properties.Resources.sub_SheZhi_tuicailiyou_v2_tuiwork_Click_xuanzetuicailiyoushanchu);
                    }
                    else
                    {
                        delTui(dgv_tui_items["tuicailiyou_id", dgv_tui_items.CurrentRow.Index].Value.ToString(), dgv_tui_items["tuicailiyou_name", dgv_tui_items.CurrentRow.Index].Value.ToString());
                    }
                }
            }
        }

        private void loadDgv_tui_items()
        {
            DataTable dt = new DataTable();

            int result = processor.getTuicailiyou(ref dt);

            // A negative result shows an error and keeps the rows shown. Zero means no reason is
            // left (for example after deleting the last one), so the grid is emptied.
            if (0 > result)
            {
                MessageBox.Show(this, Properties.Resources.sub_SheZhi_tuicailiyou_v2_loadDgv_tui_items_jiazaishibai, Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                return;
            }
            else if (0 == result)
            {
                dgv_tui_items.DataSource = null;
                return;
            }

            dgv_tui_items.DataSource = dt;

            dgv_tui_items.RowHeadersVisible = false;
            dgv_tui_items.Columns["tuicailiyou_id"].HeaderText = Properties.Resources.sub_ZaiXianDianDan_getorders_xuhao;
            dgv_tui_items.Columns["tuicailiyou_name"].HeaderText = Properties.Resources.fr_XiaoShouShouYing_tuicailiyou;

            // Columns split 20/80. With a 640-wide grid this gives 128 for the id and 512 for the
            // name.
            dgv_tui_items.Columns["tuicailiyou_id"].Width = Convert.ToInt32(dgv_tui_items.Width * 0.2);
            dgv_tui_items.Columns["tuicailiyou_name"].Width = Convert.ToInt32(dgv_tui_items.Width * 0.8);
        }

        private void addTui()
        {
            // Only a dialog result of 1 reloads the grid. Any other result leaves it unchanged.
            if (1 != dlg_TMPL2.load_dlg(this
                , new tuicailiyou_modify("", "", 1), Properties.Resources.sub_SheZhi_tuicailiyou_v2_xinzhentuicailiyou))
            {
                return;
            }

            loadDgv_tui_items();
        }

        private void modifyTui(string id, string name)
        {
            if (1 != dlg_TMPL2.load_dlg(this
                , new tuicailiyou_modify(id, name, 2), Properties.Resources.sub_SheZhi_tuicailiyou_v2_xiugaituicailiyou))
            {
                return;
            }

            loadDgv_tui_items();
        }

        private void delTui(string tuiid, string tuiname)
        {
            // Only a return of 2 counts as success. The grid is reloaded whichever message is
            // shown.
            if (2 == processor.delTuicailiyou(tuiid))
            {
                MessageBox.Show(this, Properties.Resources.sub_SheZhi_tuicailiyou_v2_delTui_shanshutuicailiyou + tuiname + Properties.Resources.huiyuan_modify_btn_ok_Click_chenggong);
            }
            else
            {
                MessageBox.Show(this, Properties.Resources.sub_SheZhi_tuicailiyou_v2_delTui_shanshutuicailiyou + tuiname + Properties.Resources.huiyuan_modify_btn_ok_Click_shibai);
            }

            loadDgv_tui_items();
        }
    }
}
