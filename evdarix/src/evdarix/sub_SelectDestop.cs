/*
 * A control hosted in a dlg_TMPL2 dialog (held in Tag) lets the user pick a table from a
 * sub_Desktops grid and checks the pick before closing. The constructor stores a state string and
 * a list of tables to exclude. On Load, loadContent sizes the panel, places the two buttons and
 * adds a new sub_Desktops. btnok takes the picked tile's JsonData, rejects excluded tables, and
 * then checks the seat's order count against the state. If every check passes, it sets the dialog
 * result to RESULT_OK and closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LitJson;
using CommonClass;
using evdarix.Properties;

namespace evdarix
{
    public class sub_SelectDestop : UserControl
    {

        /// <summary>
        /// Holds the picked table's JsonData; callers should read it only when the dialog's result
        /// equals RESULT_OK.
        /// </summary>
        public JsonData dt;
        public const int RESULT_OK = 1;


        /// <summary>
        /// Only "空闲" and "营业" trigger an order-count check in btnok; any other value skips that
        /// check.
        /// </summary>
        private string flag_state  = "空闲";
        //不需要或者的台桌／房台结合
        private List<JsonData> without_dt_lst = new List<JsonData>();

        /// <summary>
        /// Created in loadContent, so btnok depends on Load having run first.
        /// </summary>
        private sub_Desktops subdesktop;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel main_content_pl;
        private CommonClass.myLabel btn_cancel;
        private CommonClass.myLabel btn_ok;

        public sub_SelectDestop(string _state,List<JsonData> _dt_lst)
        {
            InitializeComponent();
            this.flag_state = _state;
            this.without_dt_lst = _dt_lst;

            // The designer size is overridden here with lengths passed through
            // ctlLayout.getLength.
            this.Width = ctlLayout.getLength(960);
            this.Height = ctlLayout.getLength(770);
        }



        private void sub_SelectDestop_Load(object sender, EventArgs e)
        {
            loadContent();
        }
        private void loadContent()
        {
            
            int _BtnMarginBottom = ctlLayout.getLength(15);
            int _BtnMarginRight = ctlLayout.getLength(15);



            // Reads this.Parent.Width, so the control must already be parented when Load fires.
            main_content_pl.Width = this.Parent.Width;
            main_content_pl.Height = ctlLayout.getLength(700);
            main_content_pl.Top = 0;
            main_content_pl.Left = 0;

            //确认按钮属性
            this.btn_ok.setText(Properties.Resources.sub_inuptText_queding);
            btn_ok.Width = ctlLayout.getLength(150);
            btn_ok.Height = ctlLayout.getLength(40);
            // Anchors the button bottom-right inside this control. With unscaled lengths, a height
            // of 770, a button height of 40 and a margin of 15 give Top = 715.
            btn_ok.Top = btn_ok.Parent.Height - btn_ok.Height - _BtnMarginBottom;
            btn_ok.Left = btn_ok.Parent.Width - btn_ok.Width - _BtnMarginRight;
            btn_ok.Click += new System.EventHandler(btn_ok_Click);
            btn_ok.setBg(Properties.Resources.btn_green, Properties.Resources.btn_green_down, Properties.Resources.btn_green_cover);
            

            //取消按钮属性
            this.btn_cancel.setText(Properties.Resources.sub_inuptText_quxiao);
            btn_cancel.Width = ctlLayout.getLength(150);
            btn_cancel.Height = ctlLayout.getLength(40);
            btn_cancel.Top = btn_cancel.Parent.Height - btn_cancel.Height - _BtnMarginBottom;
            btn_cancel.Left = _BtnMarginRight;
            btn_cancel.Click += new System.EventHandler(btn_cancel_Click);
            btn_cancel.setBg(Properties.Resources.btn_gray, Properties.Resources.btn_gray_down, Properties.Resources.btn_gray_cover);

            // Clearing first ensures the panel holds only the new sub_Desktops.
            main_content_pl.Controls.Clear();
            //台桌
            subdesktop = new evdarix.sub_Desktops(this.Width, main_content_pl.Height);

            main_content_pl.Controls.Add(subdesktop);
           

            
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            ((dlg_TMPL2)this.Tag).Close();
        }
        private void btn_ok_Click(object sender, EventArgs e)
        {
            btnok();
        }
        public void btnok()
        {
            if (subdesktop.current_desktop == null)
            {
                MessageBox.Show(this, Properties.Resources.sub_Diandan_Zhuancai_btn_okClick_meiyouxuanzhuo);
                return;
            }

            // dt is assigned before the checks, so a rejected pick still leaves dt set; only
            // result marks acceptance.
            this.dt = (JsonData)subdesktop.current_desktop.Tag;

            //当前选的台桌／房台等必须检查下是否在排除列表中
            if (without_dt_lst != null && desktop.isContains(without_dt_lst, this.dt))
            {
                MessageBox.Show(this, Properties.Resources.sub_Diandan_Zhuancai_btn_okClick_xuanbutongdezhuo);
                return;
            }

            //台桌已查台台桌开台判断
            if ("空闲" == flag_state)
            {
                List<JsonData> _dtDic = new List<JsonData>();
                // Only the returned count decides the outcome here. A positive count means the
                // seat has orders, so it cannot be used as an idle table.
                int _count = processor.getOrdersBySeatId(dt["seatId"].ToString(), ref _dtDic);
                if (0 < _count)
                {
                    MessageBox.Show(this, Properties.Resources.sub_SelectDestop_btnok_xuankongzhuo);
                    return;
                }
                
            }
            else if ("营业" == flag_state)
            {
                List<JsonData> _dtDic = new List<JsonData>();
                int _count = processor.getOrdersBySeatId(dt["seatId"].ToString(), ref _dtDic);
                // In the "营业" state the table must already have at least one order; a count of
                // zero or less is rejected.
                if (0 >= _count)
                {
                    MessageBox.Show(this, Properties.Resources.sub_SelectDestop_btnok_xuankaitaizhuo);
                    return;
                }
            }
     
            ((dlg_TMPL2)this.Tag).result = RESULT_OK;
            ((dlg_TMPL2)this.Tag).Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.main_content_pl = new System.Windows.Forms.Panel();
            this.btn_cancel = new CommonClass.myLabel();
            this.btn_ok = new CommonClass.myLabel();
            this.SuspendLayout();
            // 
            // main_content_pl
            // 
            this.main_content_pl.Location = new System.Drawing.Point(15, 18);
            this.main_content_pl.Name = "main_content_pl";
            this.main_content_pl.Size = new System.Drawing.Size(601, 346);
            this.main_content_pl.TabIndex = 0;
            // 
            // btn_cancel
            // 
            this.btn_cancel.AutoSize = true;
            this.btn_cancel.Location = new System.Drawing.Point(46, 408);
            this.btn_cancel.Margin = new System.Windows.Forms.Padding(0);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(53, 12);
            this.btn_cancel.TabIndex = 9;
            this.btn_cancel.Text = "myLabel1";
            // 
            // btn_ok
            // 
            this.btn_ok.AutoSize = true;
            this.btn_ok.Location = new System.Drawing.Point(517, 408);
            this.btn_ok.Margin = new System.Windows.Forms.Padding(0);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(53, 12);
            this.btn_ok.TabIndex = 9;
            this.btn_ok.Text = "myLabel1";
            // 
            // sub_SelectDestop
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.main_content_pl);
            this.Name = "sub_SelectDestop";
            this.Size = new System.Drawing.Size(641, 451);
            this.Load += new System.EventHandler(this.sub_SelectDestop_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
