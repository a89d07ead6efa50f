/*
 * Draws one dining table as a label. init takes the table's JSON record, writes the table name and
 * seat count as text, and picks the text colour and three background images from the record's
 * workState. The current images are held in bg_up, bg_down and bg_cover, which start as the
 * empty-table set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CommonClass;
using LitJson;

namespace evdarix
{
    public class desktop_panel : myLabel
    {
        /// <summary>
        /// Instance images start from the static empty-table set. Static initializers run before
        /// any instance is created, so these values are set even though they are declared below.
        /// </summary>
        public Image bg_up = BG_EMPTY_UP;
        public Image bg_down = BG_EMPTY_DOWN;
        public Image bg_cover = BG_EMPTY_COVER;

        public static Image BG_EMPTY_UP = evdarix.Properties.Resources.diandian_desktop_empty;
        public static Image BG_EMPTY_DOWN = evdarix.Properties.Resources.diandian_desktop_empty_down;
        public static Image BG_EMPTY_COVER = evdarix.Properties.Resources.diandian_desktop_empty_cover;

        public static Image BG_YUDING_UP = evdarix.Properties.Resources.diandian_desktop_yuding;
        public static Image BG_YUDING_DOWN = evdarix.Properties.Resources.diandian_desktop_yuding_down;
        public static Image BG_YUDING_COVER = evdarix.Properties.Resources.diandian_desktop_yuding_cover;

        public static Image BG_WORK_UP = evdarix.Properties.Resources.diandian_desktop_work;
        public static Image BG_WORK_DOWN = evdarix.Properties.Resources.diandian_desktop_work_down;
        public static Image BG_WORK_COVER = evdarix.Properties.Resources.diandian_desktop_work_cover;

        private System.Drawing.Font font_name = new Font("宋体", ctlLayout.getLength(13), System.Drawing.FontStyle.Bold);
        private Color fontcolor_empty_name = System.Drawing.Color.FromArgb(117, 117, 117);
        private Color fontcolor_work_name = System.Drawing.Color.FromArgb(102, 126, 64);
        private Color fontcolor_yuding_name = System.Drawing.Color.FromArgb(136, 105, 58);
 
        /// <summary>
        /// Side padding taken off the width before text is formatted, once for each side.
        /// </summary>
        private int margin = ctlLayout.getLength(11);
        public JsonData _dt = new JsonData();

        /// <summary>
        /// The text has a leading line break, the name from desktop.getSeatnameAndEx, a blank line,
        /// and then seatPeopleNum followed by "人". The name and seatPeopleNum keys must exist in
        /// dt, and workState is read further down.
        /// </summary>
        public void init(JsonData dt,int width,int height)
        {
            _dt = dt;
            
            this.Size = new System.Drawing.Size(width, height);
            this.Font = font_name;
            Graphics g = this.CreateGraphics();

            string str = "\n" + commonFunction.formatString(desktop.getSeatnameAndEx(_dt), width - margin * 2, " ", 0, true, this.Font, g);
           
             str += "\n\n" + commonFunction.formatString(_dt["seatPeopleNum"].ToString()+"人", width - margin * 2, " ", -1,true, this.Font, g);
            
            setText(str, ContentAlignment.MiddleCenter);
            
            // workState must match one of three exact texts. Any other value leaves the colour and
            // images as they were before, which on a new panel means the empty set with the
            // default ForeColor.
            if ( _dt["workState"].ToString().CompareTo("空闲") == 0)
            {
                this.ForeColor = fontcolor_empty_name;
                bg_up = BG_EMPTY_UP;
                bg_down = BG_EMPTY_DOWN;
                bg_cover = BG_EMPTY_COVER;
            }
            else if (_dt["workState"].ToString().CompareTo("营业") == 0)
            {
                this.ForeColor = fontcolor_work_name;
                bg_up = BG_WORK_UP;
                bg_down = BG_WORK_DOWN;
                bg_cover = BG_WORK_COVER;
            }
            else if (_dt["workState"].ToString().CompareTo("预订") == 0)
            {
                this.ForeColor = fontcolor_yuding_name;
                bg_up = BG_YUDING_UP;
                bg_down = BG_YUDING_DOWN;
                bg_cover = BG_YUDING_COVER;
            }
        }
    }
}
