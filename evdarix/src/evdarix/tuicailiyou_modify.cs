namespace evdarix
{
    /// <summary>
    /// Add (TYPE_ADD) or rename (TYPE_MODIFY) one return reason: the special-request dialog with the
    /// return-reason requests and texts.
    /// </summary>
    public class tuicailiyou_modify : teshuyaoqiu_modify
    {
        public tuicailiyou_modify(string _id, string _name, int _type)
            : base(_id, _name, _type)
        {
            // Set after the base constructor ran InitializeComponent, which had set the name and
            // the label text; lb_name is protected for this.
            this.Name = "tuicailiyou_modify";
            this.lb_name.Text = "退菜理由：";
        }

        /// <summary>
        /// The base btn_ok_Click uses these, so add and modify must return the same codes: 2 saved,
        /// 3 duplicate.
        /// </summary>
        protected override string itemName { get { return Properties.Resources.fr_XiaoShouShouYing_tuicailiyou; } }
        protected override string emptyNameMessage { get { return Properties.Resources.tuicailiyou_modify_btn_ok_Click_shurutuicailiyou; } }
        protected override string addText { get { return Properties.Resources.sub_SheZhi_tuicailiyou_v2_xinzhentuicailiyou; } }
        protected override string modifyText { get { return Properties.Resources.sub_SheZhi_tuicailiyou_v2_xiugaituicailiyou; } }
        protected override int add(string name) { return processor.addTuicailiyou(name); }
        protected override int modify(string id, string name) { return processor.modifyTuicailiyou(id, name); }
    }
}
