namespace evdarix
{
    public partial class sub_SheZhi_CaiPing
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.Panel cailei_title_pl;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.Panel cailei_pl;
        private System.Windows.Forms.Panel cailei_work_pl;
        private System.Windows.Forms.TreeView tv_foodtypes;
        private System.Windows.Forms.SplitContainer splitContainer4;
        private System.Windows.Forms.Panel caiping_title_pl;
        private System.Windows.Forms.SplitContainer splitContainer5;
        private System.Windows.Forms.Panel caiping_pl;
        private System.Windows.Forms.Panel caiping_work_pl;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(sub_SheZhi_CaiPing));
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("节点5");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("节点6");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("节点7");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("节点18");
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("节点19");
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("节点0", new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3,
            treeNode4,
            treeNode5});
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("节点8");
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("节点9");
            System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("节点17");
            System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode("节点1", new System.Windows.Forms.TreeNode[] {
            treeNode7,
            treeNode8,
            treeNode9});
            System.Windows.Forms.TreeNode treeNode11 = new System.Windows.Forms.TreeNode("节点2");
            System.Windows.Forms.TreeNode treeNode12 = new System.Windows.Forms.TreeNode("节点3");
            System.Windows.Forms.TreeNode treeNode13 = new System.Windows.Forms.TreeNode("节点12");
            System.Windows.Forms.TreeNode treeNode14 = new System.Windows.Forms.TreeNode("节点13");
            System.Windows.Forms.TreeNode treeNode15 = new System.Windows.Forms.TreeNode("节点14");
            System.Windows.Forms.TreeNode treeNode16 = new System.Windows.Forms.TreeNode("节点15");
            System.Windows.Forms.TreeNode treeNode17 = new System.Windows.Forms.TreeNode("节点16");
            System.Windows.Forms.TreeNode treeNode18 = new System.Windows.Forms.TreeNode("节点4", new System.Windows.Forms.TreeNode[] {
            treeNode13,
            treeNode14,
            treeNode15,
            treeNode16,
            treeNode17});
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.cailei_title_pl = new System.Windows.Forms.Panel();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.cailei_pl = new System.Windows.Forms.Panel();
            this.tv_foodtypes = new System.Windows.Forms.TreeView();
            this.cailei_work_pl = new System.Windows.Forms.Panel();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.caiping_title_pl = new System.Windows.Forms.Panel();
            this.splitContainer5 = new System.Windows.Forms.SplitContainer();
            this.caiping_pl = new System.Windows.Forms.Panel();
            this.caiping_work_pl = new System.Windows.Forms.Panel();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.cailei_pl.SuspendLayout();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            this.splitContainer5.Panel1.SuspendLayout();
            this.splitContainer5.Panel2.SuspendLayout();
            this.splitContainer5.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("splitContainer1.Panel1.BackgroundImage")));
            this.splitContainer1.Panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("splitContainer1.Panel2.BackgroundImage")));
            this.splitContainer1.Panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer4);
            this.splitContainer1.Size = new System.Drawing.Size(558, 391);
            this.splitContainer1.SplitterDistance = 293;
            this.splitContainer1.TabIndex = 0;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.cailei_title_pl);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer3);
            this.splitContainer2.Size = new System.Drawing.Size(293, 391);
            this.splitContainer2.SplitterDistance = 51;
            this.splitContainer2.TabIndex = 0;
            // 
            // cailei_title_pl
            // 
            this.cailei_title_pl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cailei_title_pl.Location = new System.Drawing.Point(0, 0);
            this.cailei_title_pl.Name = "cailei_title_pl";
            this.cailei_title_pl.Size = new System.Drawing.Size(293, 51);
            this.cailei_title_pl.TabIndex = 0;
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer3.IsSplitterFixed = true;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.cailei_pl);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.cailei_work_pl);
            this.splitContainer3.Size = new System.Drawing.Size(293, 336);
            this.splitContainer3.SplitterDistance = 292;
            this.splitContainer3.TabIndex = 0;
            // 
            // cailei_pl
            // 
            this.cailei_pl.Controls.Add(this.tv_foodtypes);
            this.cailei_pl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cailei_pl.Location = new System.Drawing.Point(0, 0);
            this.cailei_pl.Name = "cailei_pl";
            this.cailei_pl.Size = new System.Drawing.Size(293, 292);
            this.cailei_pl.TabIndex = 0;
            // 
            // tv_foodtypes
            // 
            this.tv_foodtypes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tv_foodtypes.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tv_foodtypes.Location = new System.Drawing.Point(0, 0);
            this.tv_foodtypes.Name = "tv_foodtypes";
            treeNode1.Name = "节点5";
            treeNode1.Text = "节点5";
            treeNode2.Name = "节点6";
            treeNode2.Text = "节点6";
            treeNode3.Name = "节点7";
            treeNode3.Text = "节点7";
            treeNode4.Name = "节点18";
            treeNode4.Text = "节点18";
            treeNode5.Name = "节点19";
            treeNode5.Text = "节点19";
            treeNode6.Name = "节点0";
            treeNode6.Text = "节点0";
            treeNode7.Name = "节点8";
            treeNode7.Text = "节点8";
            treeNode8.Name = "节点9";
            treeNode8.Text = "节点9";
            treeNode9.Name = "节点17";
            treeNode9.Text = "节点17";
            treeNode10.Name = "节点1";
            treeNode10.Text = "节点1";
            treeNode11.Name = "节点2";
            treeNode11.Text = "节点2";
            treeNode12.Name = "节点3";
            treeNode12.Text = "节点3";
            treeNode13.Name = "节点12";
            treeNode13.Text = "节点12";
            treeNode14.Name = "节点13";
            treeNode14.Text = "节点13";
            treeNode15.Name = "节点14";
            treeNode15.Text = "节点14";
            treeNode16.Name = "节点15";
            treeNode16.Text = "节点15";
            treeNode17.Name = "节点16";
            treeNode17.Text = "节点16";
            treeNode18.Name = "节点4";
            treeNode18.Text = "节点4";
            this.tv_foodtypes.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode6,
            treeNode10,
            treeNode11,
            treeNode12,
            treeNode18});
            this.tv_foodtypes.Size = new System.Drawing.Size(293, 292);
            this.tv_foodtypes.TabIndex = 1;
            // 
            // cailei_work_pl
            // 
            this.cailei_work_pl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cailei_work_pl.Location = new System.Drawing.Point(0, 0);
            this.cailei_work_pl.Name = "cailei_work_pl";
            this.cailei_work_pl.Size = new System.Drawing.Size(293, 40);
            this.cailei_work_pl.TabIndex = 0;
            // 
            // splitContainer4
            // 
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer4.IsSplitterFixed = true;
            this.splitContainer4.Location = new System.Drawing.Point(0, 0);
            this.splitContainer4.Name = "splitContainer4";
            this.splitContainer4.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer4.Panel1
            // 
            this.splitContainer4.Panel1.Controls.Add(this.caiping_title_pl);
            // 
            // splitContainer4.Panel2
            // 
            this.splitContainer4.Panel2.Controls.Add(this.splitContainer5);
            this.splitContainer4.Size = new System.Drawing.Size(261, 391);
            this.splitContainer4.SplitterDistance = 51;
            this.splitContainer4.TabIndex = 0;
            // 
            // caiping_title_pl
            // 
            this.caiping_title_pl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.caiping_title_pl.Location = new System.Drawing.Point(0, 0);
            this.caiping_title_pl.Name = "caiping_title_pl";
            this.caiping_title_pl.Size = new System.Drawing.Size(261, 51);
            this.caiping_title_pl.TabIndex = 0;
            // 
            // splitContainer5
            // 
            this.splitContainer5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer5.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer5.IsSplitterFixed = true;
            this.splitContainer5.Location = new System.Drawing.Point(0, 0);
            this.splitContainer5.Name = "splitContainer5";
            this.splitContainer5.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer5.Panel1
            // 
            this.splitContainer5.Panel1.Controls.Add(this.caiping_pl);
            // 
            // splitContainer5.Panel2
            // 
            this.splitContainer5.Panel2.Controls.Add(this.caiping_work_pl);
            this.splitContainer5.Size = new System.Drawing.Size(261, 336);
            this.splitContainer5.SplitterDistance = 293;
            this.splitContainer5.TabIndex = 0;
            // 
            // caiping_pl
            // 
            this.caiping_pl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.caiping_pl.Location = new System.Drawing.Point(0, 0);
            this.caiping_pl.Name = "caiping_pl";
            this.caiping_pl.Size = new System.Drawing.Size(261, 293);
            this.caiping_pl.TabIndex = 0;
            // 
            // caiping_work_pl
            // 
            this.caiping_work_pl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.caiping_work_pl.Location = new System.Drawing.Point(0, 0);
            this.caiping_work_pl.Name = "caiping_work_pl";
            this.caiping_work_pl.Size = new System.Drawing.Size(261, 39);
            this.caiping_work_pl.TabIndex = 0;
            // 
            // sub_SheZhi_CaiPing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "sub_SheZhi_CaiPing";
            this.Size = new System.Drawing.Size(558, 391);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            this.cailei_pl.ResumeLayout(false);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            this.splitContainer4.ResumeLayout(false);
            this.splitContainer5.Panel1.ResumeLayout(false);
            this.splitContainer5.Panel2.ResumeLayout(false);
            this.splitContainer5.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
