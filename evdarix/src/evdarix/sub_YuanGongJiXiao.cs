/*
 * Shows a group box of clickable text items, each of which opens a staff report in a modal dialog.
 * On Load the control takes its parent's size. loadCtrols then creates the group box, and
 * loadMenus_yuangongdiandan lays its items out in a grid of btnwidth-wide slots. Each Menus string
 * serves as an item's text, its control Name and the key menuBtnclick matches to pick the report,
 * so the three stay in step.
 */
using CommonClass;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace evdarix
{
    public partial class sub_YuanGongJiXiao : UserControl
    {
        /// <summary>
        /// Slot size for the menu grid, passed through ctlLayout.getLength. btnwidth is overwritten
        /// when the group is narrower than one slot.
        /// </summary>
        int btnwidth = ctlLayout.getLength(270);
        int btnheight = ctlLayout.getLength(60);
        Font btn_font = new Font("宋体", ctlLayout.getLength(14));
        /// <summary>
        /// Each constant is both an item's displayed text and the name menuBtnclick compares
        /// against; changing one changes both.
        /// </summary>
        public class Menus
        {
            //-点单统计
            public const string order_count = "员工点单汇总表";
            public const string food_count = "员工点单明细表";
        }

        public sub_YuanGongJiXiao()
        {
            InitializeComponent();
            this.BackColor = Color.FromArgb(246, 244, 238);
        }

        private void sub_YuanGongJiXiao_Load(object sender, EventArgs e)
        {
            // The group's width derives from this.Width, so the size must be set before loadCtrols
            // runs.
            this.Size = this.Parent.Size;
            loadCtrols();
        }

        void loadCtrols()
        {

            int paddingtop = ctlLayout.getLength(40);
            int paddingleft = ctlLayout.getLength(40);
            this.Controls.Clear();

            //员工点单统计
            gb_yuangongdiandan = new GroupBox();
            this.Controls.Add(gb_yuangongdiandan);
            gb_yuangongdiandan.Text = "员工点单统计";
            gb_yuangongdiandan.Width = this.Width - paddingleft * 2;
            gb_yuangongdiandan.Top = paddingtop;
            gb_yuangongdiandan.Left = paddingleft;
            // gb_yuangongdiandan must be assigned before this call, which reads its Width and
            // fills it.
            loadMenus_yuangongdiandan();
        }

        void loadMenus_yuangongdiandan()
        {
            gb_yuangongdiandan.Controls.Clear();
            int paddingtop = ctlLayout.getLength(20);
            int paddingleft = ctlLayout.getLength(20);
            // Number of items per row. Example: group width 600, paddingleft 20 and btnwidth 270
            // give (600 - 40) / 270 = 2.
            int lineCount = (gb_yuangongdiandan.Width - paddingleft * 2) / btnwidth;
            // If the group is narrower than one slot, there is one item per row and the slot
            // shrinks to the inner width, so padding below becomes 0.
            if (lineCount <= 0)
            {
                lineCount = 1;
                btnwidth = gb_yuangongdiandan.Width - paddingleft * 2;
            }
            int padding = 0;
            // Spare width is split into lineCount + 1 equal gaps; with the numbers above, (560 -
            // 540) / 3 = 6.
            padding = (gb_yuangongdiandan.Width - paddingleft * 2 - btnwidth * lineCount) / (lineCount + 1);
            System.Collections.Generic.List<Control> CList = new List<Control>();
            //
            int index = 0;
            myLabel lab = new myLabel();
            // Tag holds the item's position; after the increment, index - 1 is the slot of the
            // item just tagged.
            lab.Tag = index++;
            lab.Name = Menus.order_count;
            lab.setText(Menus.order_count, false, ContentAlignment.MiddleLeft);
            lab.Font = this.btn_font;
            lab.Width = commonFunction.widthForString(lab.Text, lab.Font, CreateGraphics());
            lab.setHeight(this.btnheight);
            lab.Top = paddingtop;
            lab.Left = paddingleft + padding;
            lab.MouseEnter += new System.EventHandler(this.btn_MouseEnter);
            lab.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            lab.Click += new System.EventHandler(this.menu_Click);
            CList.Add(lab);
            //
            lab = new myLabel();
            lab.Tag = index++;
            lab.Name = Menus.food_count;
            lab.setText(Menus.food_count, false, ContentAlignment.MiddleLeft);
            lab.Font = this.btn_font;
            lab.Width = commonFunction.widthForString(lab.Text, lab.Font, CreateGraphics());
            lab.setHeight(this.btnheight);
            // Row is (index - 1) / lineCount and column is (index - 1) % lineCount. For index 2
            // and lineCount 2 this gives row 0, column 1, Top = paddingtop - 1 and Left =
            // paddingleft + 2 * padding + btnwidth. With lineCount 1 it gives row 1 and Top = 2 *
            // paddingtop + btnheight - 1.
            lab.Top = paddingtop * ((index - 1) / lineCount + 1) + this.btnheight * ((index - 1) / lineCount) - 1;
            lab.Left = paddingleft + padding * ((index - 1) % lineCount + 1) + this.btnwidth * ((index - 1) % lineCount);
            lab.MouseEnter += new System.EventHandler(this.btn_MouseEnter);
            lab.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            lab.Click += new System.EventHandler(this.menu_Click);
            CList.Add(lab);
            //
            gb_yuangongdiandan.Controls.AddRange(CList.ToArray());
            // The group ends paddingtop below the last item, which is in the lowest row.
            gb_yuangongdiandan.Height = CList[CList.Count - 1].Bottom + paddingtop;
        }
        /// <summary>
        /// Restores the regular style by replacing the Font with one of the same family and size.
        /// </summary>
        void btn_MouseLeave(object sender, System.EventArgs e)
        {
            ((myLabel)sender).Font = new Font(((myLabel)sender).Font.FontFamily, ((myLabel)sender).Font.Size, FontStyle.Regular);
        }
        void btn_MouseEnter(object sender, System.EventArgs e)
        {
            ((myLabel)sender).Font = new Font(((myLabel)sender).Font.FontFamily, ((myLabel)sender).Font.Size, FontStyle.Underline);
        }

        void menu_Click(object sender, EventArgs e)
        {
            // The Name is one of the Menus strings and selects the report.
            string btnname = ((Control)sender).Name;
            menuBtnclick(btnname);
        }

        /// <summary>
        /// Opens a modal fr_TEMPLE_SheZhi with the matching Menus title and a new report object.
        /// Any name matching neither constant does nothing.
        /// </summary>
        public void menuBtnclick(string btnname)
        {
            if (btnname.CompareTo(Menus.order_count) == 0)
            {
                baobiao_yuangongjixiao _baobiao_yuangongjixiao = new baobiao_yuangongjixiao();
                fr_TEMPLE_SheZhi frm = new fr_TEMPLE_SheZhi(Menus.order_count, _baobiao_yuangongjixiao);
                frm.ShowDialog();
            }
            else if (btnname.CompareTo(Menus.food_count) == 0)
            {
                baobiao_yuangongdiancaimingxi _baobiao_yuangongdiancaimingxi = new baobiao_yuangongdiancaimingxi();
                fr_TEMPLE_SheZhi frm = new fr_TEMPLE_SheZhi(Menus.food_count, _baobiao_yuangongdiancaimingxi);
                frm.ShowDialog();
            }
        }

        private GroupBox gb_yuangongdiandan;
    }
}
