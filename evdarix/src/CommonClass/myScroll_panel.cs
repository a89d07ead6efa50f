/*
 * Acts as a vertical scrollbar thumb for a content panel taller than its parent. The constructor
 * sizes the thumb in proportion to how much of the content fits, and puts it at the parent's right
 * edge. If the content already fits, it collapses the thumb to nothing instead. Dragging works
 * through the screen position kept in DRAGPOINT: mouse-down sets it, each mouse-move shifts the
 * thumb by the delta and moves the content panel (held in Tag) the opposite way, and mouse-up
 * clears it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CommonClass
{
    public class myScroll_panel : Panel
    {
        public myScroll_panel(int parentwidth, int parentheight, Panel content_pl)
            : this(parentwidth, parentheight, content_pl, Color.Empty, 0)  //Empty表示为空的System.Drawing.Color,此类不能被继承
        { }

        /// <summary>
        /// 滚动条
        /// </summary>
        /// <param name="parentwidth">滚动条上层的宽度</param>
        /// <param name="parentheight">滚动条上层的高度</param>
        /// <param name="content_pl">滚动条控制的容器</param>
        /// <param name="barcolor">滚动条的背景色</param>
        /// <param name="barwidth">滚动条的宽度</param>
        public myScroll_panel(int parentwidth, int parentheight, Panel content_pl, Color barcolor, int barwidth)
        {
            //--不需要显示滚动条
            if (parentheight >= content_pl.Height)
            {
                // Content fits, so the thumb gets zero size and sits at the right edge. The
                // constructor returns before any mouse handlers are attached, so this thumb can
                // never be dragged.
                Width = 0;
                Height = 0;
                Top = 0;
                Left = parentwidth;
                return;
            }

            //--设置滚动条的大小
            if (0 < barwidth)
            {
                Width = barwidth;
            }
            else
            {
                // A barwidth of zero or less falls back to this default width.
                Width = ctlLayout.getLength(20);    //滚动条的宽度
            }
            Top = 0;
            // Right-aligns the thumb inside the parent width passed in.
            Left = parentwidth - Width;   //滚动条位置

            //--设置滚动条的颜色
            if (Color.Empty == barcolor)
            {
                BackColor = Color.FromArgb(113, 113, 113);
            }
            else
            {
                BackColor = barcolor;
            }

            // The content panel is stored here so the mouse-move handler can reach it through
            // sender.
            Tag = content_pl;   //滚动条关联容器
            // Thumb height is the visible share of the content times the parent height. With
            // parentheight 400 and a content height of 1000, the height is 400/1000*400 = 160.
            Height = Convert.ToInt32((parentheight * 1f) / content_pl.Height * parentheight);    //滚动条高度

            //--设置滚动条事件
            MouseDown += new MouseEventHandler(scroll_pl_MouseDown);
            MouseMove += new MouseEventHandler(scroll_pl_MouseMove);
            MouseUp += new MouseEventHandler(scroll_pl_MouseUp);
        }
        /// <summary>
        /// 滚动条 取消鼠标拖动
        /// </summary>
        void scroll_pl_MouseUp(object sender, MouseEventArgs e)
        {
            // Resetting to Point.Empty ends the drag, so later moves do nothing until the next
            // left-button press.
            DRAGPOINT = Point.Empty;
        }
        /// <summary>
        /// 滚动条 鼠标拖动事件
        /// </summary>
        void scroll_pl_MouseMove(object sender, MouseEventArgs e)
        {
            // Point.Empty means no drag is in progress. Each move then either clamps the thumb and
            // content to the top or bottom edge, or moves the thumb by the mouse delta. The
            // content moves by the same delta scaled by its height over the thumb parent's height:
            // a 10px move with parent 400 and content 1000 gives content.Top -= 25.
            if (Point.Empty == DRAGPOINT)
            {
                return;
            }

            //--鼠标滑动上出边界
            if (Control.MousePosition.Y - DRAGPOINT.Y + ((Panel)sender).Top <= 0)
            {
                ((Panel)sender).Top = 0;
                ((Panel)(((Panel)sender).Tag)).Top = 0;
            }
            //--鼠标滑动下出边界
            else if (Control.MousePosition.Y - DRAGPOINT.Y + ((Panel)sender).Top >= ((Panel)sender).Parent.Height - ((Panel)sender).Height)
            {
                ((Panel)sender).Top = ((Panel)sender).Parent.Height - ((Panel)sender).Height;
                ((Panel)((Panel)sender).Tag).Top = ((Panel)((Panel)sender).Tag).Parent.Height - ((Panel)((Panel)sender).Tag).Height;
            }
            else
            {
                ((Panel)sender).Top += (Control.MousePosition.Y - DRAGPOINT.Y);
                ((Panel)(((Panel)sender).Tag)).Top -= Convert.ToInt32(((Control.MousePosition.Y - DRAGPOINT.Y) * 1f) / ((Panel)sender).Parent.Height * ((Panel)(((Panel)sender).Tag)).Height);
            }
            // Storing the current position makes the next move use only the new delta rather than
            // the total since mouse-down.
            DRAGPOINT = Control.MousePosition;
        }
        /// <summary>
        /// Holds a screen position from Control.MousePosition, not client coordinates, so deltas
        /// stay valid while the thumb itself moves.
        /// </summary>
        Point DRAGPOINT = Point.Empty;  //记录拖动控件起始位置
        /// <summary>
        /// 滚动条 控制鼠标事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void scroll_pl_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button starts a drag.
            if (e.Button == MouseButtons.Left)
            {
                DRAGPOINT = Control.MousePosition;
            }
        }
    }
}
