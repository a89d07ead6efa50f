/*
 * Lets the user copy or move food items from one order to another table's order. The left panel
 * lists the current order's items with checkboxes, the right panel hosts a table picker, and three
 * buttons along the bottom cancel, copy or move. The order is handed in through the constructor
 * and must be set before Load, because loadControls reads it to fill the labels and the item list.
 * loadOrderitems leaves the item table in mtp and the item panels in odfditem_lst, and btn_okClick
 * reads both, mapping each selected index back to the order_fooditem kept in a panel's Tag. The
 * host dlg_TMPL2 must be in Tag, since the buttons use it to set the result and close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace evdarix
{
    public class sub_Diandan_Zhuancai : System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.middle_pl = new CommonClass.myMutilPanel();
            this.btn_toleft = new CommonClass.myLabel();
            this.btn_ok = new CommonClass.myLabel();
            this.btn_cancel = new CommonClass.myLabel();
            this.od1_pl = new CommonClass.myMutilPanel();
            this.od1_foods_pl = new CommonClass.myMutilPanel();
            this.lb_od1_danhao = new CommonClass.myLabel();
            this.lb_od1_dt = new CommonClass.myLabel();
            this.desktops_pl = new CommonClass.myMutilPanel();
            this.btn_ok2 = new CommonClass.myLabel();
            this.middle_pl.SuspendLayout();
            this.od1_pl.SuspendLayout();
            this.SuspendLayout();
            // 
            // middle_pl
            // 
            this.middle_pl.BackgroundImage = global::evdarix.Properties.Resources.bg_v1;
            this.middle_pl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.middle_pl.Controls.Add(this.btn_toleft);
            this.middle_pl.Location = new System.Drawing.Point(163, 30);
            this.middle_pl.Margin = new System.Windows.Forms.Padding(0);
            this.middle_pl.Name = "middle_pl";
            this.middle_pl.Size = new System.Drawing.Size(29, 169);
            this.middle_pl.TabIndex = 4;
            // 
            // btn_toleft
            // 
            this.btn_toleft.AutoSize = true;
            this.btn_toleft.Location = new System.Drawing.Point(0, 68);
            this.btn_toleft.Margin = new System.Windows.Forms.Padding(0);
            this.btn_toleft.Name = "btn_toleft";
            this.btn_toleft.Size = new System.Drawing.Size(53, 12);
            this.btn_toleft.TabIndex = 0;
            this.btn_toleft.Text = "myLabel1";
            // 
            // btn_ok
            // 
            this.btn_ok.AutoSize = true;
            this.btn_ok.Location = new System.Drawing.Point(250, 233);
            this.btn_ok.Margin = new System.Windows.Forms.Padding(0);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(53, 12);
            this.btn_ok.TabIndex = 6;
            this.btn_ok.Text = "myLabel1";
            // 
            // btn_cancel
            // 
            this.btn_cancel.AutoSize = true;
            this.btn_cancel.Location = new System.Drawing.Point(53, 233);
            this.btn_cancel.Margin = new System.Windows.Forms.Padding(0);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(53, 12);
            this.btn_cancel.TabIndex = 5;
            this.btn_cancel.Text = "myLabel1";
            // 
            // od1_pl
            // 
            this.od1_pl.Controls.Add(this.od1_foods_pl);
            this.od1_pl.Controls.Add(this.lb_od1_danhao);
            this.od1_pl.Controls.Add(this.lb_od1_dt);
            this.od1_pl.Location = new System.Drawing.Point(35, 30);
            this.od1_pl.Margin = new System.Windows.Forms.Padding(0);
            this.od1_pl.Name = "od1_pl";
            this.od1_pl.Size = new System.Drawing.Size(115, 169);
            this.od1_pl.TabIndex = 3;
            // 
            // od1_foods_pl
            // 
            this.od1_foods_pl.Location = new System.Drawing.Point(10, 54);
            this.od1_foods_pl.Margin = new System.Windows.Forms.Padding(0);
            this.od1_foods_pl.Name = "od1_foods_pl";
            this.od1_foods_pl.Size = new System.Drawing.Size(85, 100);
            this.od1_foods_pl.TabIndex = 2;
            // 
            // lb_od1_danhao
            // 
            this.lb_od1_danhao.AutoSize = true;
            this.lb_od1_danhao.Location = new System.Drawing.Point(31, 22);
            this.lb_od1_danhao.Margin = new System.Windows.Forms.Padding(0);
            this.lb_od1_danhao.Name = "lb_od1_danhao";
            this.lb_od1_danhao.Size = new System.Drawing.Size(53, 12);
            this.lb_od1_danhao.TabIndex = 1;
            this.lb_od1_danhao.Text = "myLabel1";
            // 
            // lb_od1_dt
            // 
            this.lb_od1_dt.AutoSize = true;
            this.lb_od1_dt.Location = new System.Drawing.Point(31, 8);
            this.lb_od1_dt.Margin = new System.Windows.Forms.Padding(0);
            this.lb_od1_dt.Name = "lb_od1_dt";
            this.lb_od1_dt.Size = new System.Drawing.Size(53, 12);
            this.lb_od1_dt.TabIndex = 1;
            this.lb_od1_dt.Text = "myLabel1";
            // 
            // desktops_pl
            // 
            this.desktops_pl.Location = new System.Drawing.Point(211, 30);
            this.desktops_pl.Margin = new System.Windows.Forms.Padding(0);
            this.desktops_pl.Name = "desktops_pl";
            this.desktops_pl.Size = new System.Drawing.Size(115, 169);
            this.desktops_pl.TabIndex = 2;
            // 
            // btn_ok2
            // 
            this.btn_ok2.AutoSize = true;
            this.btn_ok2.Location = new System.Drawing.Point(176, 233);
            this.btn_ok2.Margin = new System.Windows.Forms.Padding(0);
            this.btn_ok2.Name = "btn_ok2";
            this.btn_ok2.Size = new System.Drawing.Size(53, 12);
            this.btn_ok2.TabIndex = 6;
            this.btn_ok2.Text = "myLabel1";
            // 
            // sub_Diandan_Zhuancai
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.middle_pl);
            this.Controls.Add(this.btn_ok2);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.od1_pl);
            this.Controls.Add(this.desktops_pl);
            this.Name = "sub_Diandan_Zhuancai";
            this.Size = new System.Drawing.Size(375, 281);
            this.Load += new System.EventHandler(this.sub_Diandan_Zhuancai_Load);
            this.middle_pl.ResumeLayout(false);
            this.middle_pl.PerformLayout();
            this.od1_pl.ResumeLayout(false);
            this.od1_pl.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Written to the host dialog's result only after the items were added to the target order;
        /// cancelling closes without setting it.
        /// </summary>
        public const int RESULT_OK = 1;

        private CommonClass.myMutilPanel od1_pl;
        private CommonClass.myMutilPanel desktops_pl;
        private CommonClass.myMutilPanel middle_pl;
        private CommonClass.myLabel btn_cancel;
        private CommonClass.myLabel btn_ok;
        private CommonClass.myLabel btn_toleft;
        private CommonClass.myMutilPanel od1_foods_pl;
        private CommonClass.myLabel lb_od1_danhao;
        private CommonClass.myLabel lb_od1_dt;
        private CommonClass.myLabel btn_ok2;


        /// <summary>
        /// Stores the source order and sizes the control from 1087 by 700 layout units through
        /// ctlLayout.getLength; loadControls later derives every child's size from this width and
        /// height.
        /// </summary>
        public sub_Diandan_Zhuancai(order _od1)
        {
            InitializeComponent();
            od1 = _od1;
            this.Width = CommonClass.ctlLayout.getLength(1087);
            this.Height = CommonClass.ctlLayout.getLength(700);
        }

        private void sub_Diandan_Zhuancai_Load(object sender, EventArgs e)
        {
            loadControls();
        }

        private void loadControls()
        {
            int _margin = CommonClass.ctlLayout.getLength(10);
            int _btn_w = CommonClass.ctlLayout.getLength(150);
            int _btn_h = CommonClass.ctlLayout.getLength(40);
            // A strip of this height at the bottom is left free of the panels and holds the button
            // row.
            int _statebar_height = CommonClass.ctlLayout.getLength(60);

            od1_pl.Width = CommonClass.ctlLayout.getLength(387);
            od1_pl.Height = this.Height - _statebar_height;
            od1_pl.Top = 0;
            od1_pl.Left = 0;
            od1_pl.setBg(evdarix.Properties.Resources.bg1);

           
            // The two header labels stack at the top of od1_pl, table name first and the order
            // number directly beneath it via lb_od1_dt.Bottom.
            lb_od1_dt.setText(od1.getDestopsName());
            lb_od1_dt.Width = lb_od1_dt.Parent.Width;
            lb_od1_dt.Height = CommonClass.ctlLayout.getLength(20);
            lb_od1_dt.Top = 0;
            lb_od1_dt.Left = 0;
            lb_od1_dt.setBg(evdarix.Properties.Resources.bg1);

            lb_od1_danhao.setText(od1._danhao);
            lb_od1_danhao.Width = lb_od1_danhao.Parent.Width;
            lb_od1_danhao.Height = CommonClass.ctlLayout.getLength(20);
            lb_od1_danhao.Top = lb_od1_dt.Bottom;
            lb_od1_danhao.Left = 0;
            lb_od1_danhao.setBg(evdarix.Properties.Resources.bg2);

            od1_foods_pl.Width = od1_foods_pl.Parent.Width;
            // The item area takes what remains of od1_pl under the two headers, so changing either
            // label height shrinks or grows this area to match.
            od1_foods_pl.Height = od1_foods_pl.Parent.Height - lb_od1_dt.Height - lb_od1_danhao.Height;
            od1_foods_pl.Top = lb_od1_danhao.Bottom;
            od1_foods_pl.Left = 0;
            // Clearing first keeps a repeated load from stacking a second list; loadOrderitems
            // also replaces mtp and odfditem_lst, so the selection read later always refers to
            // this newest list.
            od1_foods_pl.Controls.Clear();
            Panel _order_items_pl = loadOrderitems(od1_foods_pl, od1, true);
            Panel _box_scroll = new CommonClass.myScroll_panel(od1_foods_pl.Width, od1_foods_pl.Height, _order_items_pl);

            // The scroll panel is added before the list it drives, so it has the lower Controls
            // index and is drawn in front of the list.
            od1_foods_pl.Controls.Add(_box_scroll);
            od1_foods_pl.Controls.Add(_order_items_pl);

            desktops_pl.Width = CommonClass.ctlLayout.getLength(700);
            desktops_pl.Height = od1_pl.Height;
            desktops_pl.Top = 0;
            // Right-aligned against this control's own width; the middle strip below takes
            // whatever width is left between the two panels.
            desktops_pl.Left = desktops_pl.Parent.Width - desktops_pl.Width;
            desktops_pl.setBg(evdarix.Properties.Resources.bg1);
            desktops_pl.Controls.Clear();
            // A new table picker replaces any earlier one; btn_okClick reads its current_desktop
            // to learn which table was chosen.
            subdesktop = new sub_Desktops(desktops_pl.Width,desktops_pl.Height);
            desktops_pl.Controls.Add(subdesktop);

            middle_pl.Width = middle_pl.Parent.Width - od1_pl.Width - desktops_pl.Width;
            middle_pl.Height = od1_pl.Height;
            middle_pl.Left = od1_pl.Right;
            middle_pl.Top = od1_pl.Top;

            btn_toleft.setText("");
            btn_toleft.Width = CommonClass.ctlLayout.getLength(19);
            btn_toleft.Height = CommonClass.ctlLayout.getLength(22);
            btn_toleft.Top = (btn_toleft.Parent.Height - btn_toleft.Height) / 2;
            btn_toleft.Left = (btn_toleft.Parent.Width - btn_toleft.Width) / 2;
            btn_toleft.setBg(evdarix.Properties.Resources.to_right);

            btn_cancel.setText(evdarix.Properties.Resources.sub_inuptText_quxiao);
            btn_cancel.Width = _btn_w;
            btn_cancel.Height = _btn_h;
            // The buttons sit in the bottom strip: if getLength returned its argument, this is 700
            // − 40 − 10 = 650, below the panels, which end at 700 − 60 = 640.
            btn_cancel.Top = btn_cancel.Parent.Height - btn_cancel.Height - _margin;
            btn_cancel.Left = _margin;
            btn_cancel.setBg(evdarix.Properties.Resources.btn_gray, evdarix.Properties.Resources.btn_gray_down, evdarix.Properties.Resources.btn_gray_cover);
            btn_cancel.Click += new EventHandler(btn_cancel_Click);


            btn_ok.setText(evdarix.Properties.Resources.sub_Diandan_Zhuancai_zhuancaidaozhuo);
            btn_ok.Width = _btn_w;
            btn_ok.Height = _btn_h;
            btn_ok.Top = btn_cancel.Top;
            // Move sits flush right, and copy (btn_ok2) is placed one margin to its left, so the
            // row reads cancel, then copy, then move.
            btn_ok.Left = btn_ok.Parent.Width - btn_ok.Width - _margin;
            btn_ok.setBg(evdarix.Properties.Resources.btn_green, evdarix.Properties.Resources.btn_green_down, evdarix.Properties.Resources.btn_green_cover);
            btn_ok.Click += new EventHandler(btn_ok_Click);

            btn_ok2.setText(evdarix.Properties.Resources.sub_Diandan_Zhuancai_fuzhicaidaozhuo);
            btn_ok2.Width = _btn_w;
            btn_ok2.Height = _btn_h;
            btn_ok2.Top = btn_cancel.Top;
            btn_ok2.Left = btn_ok.Left-btn_ok2.Width-_margin;
            btn_ok2.setBg(evdarix.Properties.Resources.btn_green, evdarix.Properties.Resources.btn_green_down, evdarix.Properties.Resources.btn_green_cover);
            btn_ok2.Click += new EventHandler(btn_ok2_Click);
        }


        /// <summary>
        /// Move: the items are added to the target order and then deleted from this one.
        /// </summary>
        void btn_ok_Click(object sender, EventArgs e)
        {
            btn_okClick(false);
        }

        /// <summary>
        /// Copy: the items are only added to the target order, and this order keeps them.
        /// </summary>
        void btn_ok2_Click(object sender, EventArgs e)
        {
            btn_okClick(true);
        }

        /// <summary>
        /// Checks run in a fixed order, each showing a message and returning. A table must be
        /// chosen and must not already belong to this order. It must have an order whose state is
        /// not "已结账". Finally, the item table must exist and at least one row must be ticked.
        /// </summary>
        private void btn_okClick(bool flag_justCopy)
        {
            if (subdesktop.current_desktop == null)
            {
                MessageBox.Show(this, evdarix.Properties.Resources.sub_Diandan_Zhuancai_btn_okClick_meiyouxuanzhuo);
                return;
            }
            // The picker keeps each table's JSON record in the chosen control's Tag; the
            // membership test and the order lookup both use this record.
            LitJson.JsonData _desk = (LitJson.JsonData)subdesktop.current_desktop.Tag;
            if (desktop.isContains(od1.desktops, _desk))
            {
                MessageBox.Show(this, evdarix.Properties.Resources.sub_Diandan_Zhuancai_btn_okClick_xuanbutongdezhuo);
                return;
            }
           
            order od2 = order.getOrderByDesktop(_desk);
            if (od2 == null)
            {
                MessageBox.Show(this, evdarix.Properties.Resources.sub_Diandan_Zhuancai_btn_okClick_xuanyingyezhuozhuancai);
                return;
            }
            if ("已结账" == od2._danState)
            {
                MessageBox.Show(this, evdarix.Properties.Resources.sub_Diandan_zhuancai_bulengzhuancai);
                return;
            }

            if (mtp == null)
            {
                MessageBox.Show(this, evdarix.Properties.Resources.sub_Diandan_Zhuancai_btn_okClick_meiyoucaikezhuan);
                return;
            }
            // Indexes follow the order in which rows were added, which matches odfditem_lst
            // because loadOrderitems appends to both in one loop. For example, ticking rows
            // numbered 1 and 3 gives indexes 0 and 2, which pick the first and third food items.
            List<int> _selectedindex = mtp.getSelectedIndexs();
            if (0 >= _selectedindex.Count)
            {
                MessageBox.Show(this, evdarix.Properties.Resources.sub_Diandan_Zhuancai_btn_okClick_xuancaihouzhuancai);
                return;
            }

            List<order_fooditem> ods = new List<order_fooditem>();
            foreach (int _id in _selectedindex)
            {
                ods.Add((order_fooditem)odfditem_lst[_id].Tag);
            }
            // Only a return of 2 counts as success, both here and for delFood; any other value
            // stops with a failure message and leaves the dialog open.
            int _bo = od2.addFood(ods, "");
            if (2 != _bo)
            {
                MessageBox.Show(this, evdarix.Properties.Resources.sub_Diandan_Zhuancai_btn_okClick_zhuancaishibai, evdarix.Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                return;
            }
            else
            {
                if (flag_justCopy)
                {
                    MessageBox.Show(this, evdarix.Properties.Resources.sub_Diandan_Zhuancai_btn_okClick_fuzhicaichenggong);
                }
                else
                {
                    // Deletion happens only after the target order accepted the items, so a failed
                    // add never removes anything from this order. If the delete fails, the items
                    // exist on both orders; a message reports this, yet the dialog still closes
                    // with RESULT_OK.
                    _bo = od1.delFood(ods, true, "");
                    if (2 != _bo)
                    {
                        MessageBox.Show(this, evdarix.Properties.Resources.sub_Diandan_Zhuancai_btn_okClick_zhuancaishibaiweishancai, evdarix.Properties.Resources.sub_shujutongbu_tongbushuju_foodtypes_tishi);
                    }
                    else
                    {
                        MessageBox.Show(this, evdarix.Properties.Resources.sub_Diandan_Zhuancai_btn_okClick_zhuancaichenggong);
                    }
                }
                
                ((dlg_TMPL2)Tag).result = sub_Diandan_Zhuancai.RESULT_OK;
                ((dlg_TMPL2)Tag).Close();
            }
        }

        /// <summary>
        /// Closes the host dialog without setting result, so the caller sees no RESULT_OK.
        /// </summary>
        void btn_cancel_Click(object sender, EventArgs e)
        {
            ((dlg_TMPL2)Tag).Close();
        }



        /// <summary>
        /// The source order; its items fill the left list, and on a move the chosen items are
        /// deleted from it.
        /// </summary>
        private order od1;
        private sub_Desktops subdesktop;

        /// <summary>
        /// Item panels in display order, each holding its order_fooditem in Tag.
        /// </summary>
        private List<Control> odfditem_lst;
        /// <summary>
        /// Null until loadOrderitems runs; btn_okClick treats null as nothing to transfer.
        /// </summary>
        private order_foodstable_panel mtp;
        /// <summary>
        /// Builds a fresh item table sized to parent and adds one panel per food item, numbered
        /// from 1, then records both the table and the panels in fields. The parent is used only
        /// for its size here; the caller adds the returned panel.
        /// </summary>
        private Panel loadOrderitems(Panel parent, order od, bool hasCheckBox)
        {
            int _bordergis = 1;
            mtp = new order_foodstable_panel();
            mtp.Height = parent.Height;
            mtp.Width = parent.Width;
            mtp.Top = 0;
            mtp.Left = 0;

            int _itemWidth = parent.Width - _bordergis * 2;

            if (hasCheckBox)
            {
                mtp._checkboxSize = CommonClass.ctlLayout.getLength(24);
                // A one-pixel border on each side comes off the item width, and with checkboxes
                // the checkbox size less twice its margin comes off too. For example, a 387-wide
                // parent with a 24 checkbox and a margin of 2 gives 387 − 2 − (24 − 4) = 365.
                _itemWidth -= (mtp._checkboxSize - mtp._checkboxMargin * 2);
            }

            mtp.initTitle(hasCheckBox, parent.Width, order_foodstable_panel.itemswidth, CommonClass.ctlLayout.getLength(600), CommonClass.ctlLayout.getLength(94), evdarix.Properties.Resources.diancai_order_detail_title_bg, ImageLayout.Stretch);

            List<Control> odfdit_lst = new List<Control>();
            // An order with no items yields an empty table, so a later click finds nothing
            // selected.
            for (int i = 0; i < od.fooditems.Count; i++)
            {
                order_fooditem_panel odfditem_pl = new order_fooditem_panel();
                odfditem_pl.Tag = od.fooditems[i];
                odfditem_pl.init(od.fooditems[i], _itemWidth, (i + 1).ToString());
                odfditem_pl.setBgColor(order_fooditem_panel.bgcolor, order_fooditem_panel.bgcolor_down, order_fooditem_panel.bgcolor_down);

                mtp.addItem(odfditem_pl);

                odfdit_lst.Add(odfditem_pl);
            }

            odfditem_lst = odfdit_lst;
            return mtp;
        }
    }
}
