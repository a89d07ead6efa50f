/*
 * Computes a scale factor from the display area against a 1280×960 design size, and offers static
 * helpers that size, anchor, align and position WinForms controls. The main path, loadctls, clears
 * a container and wraps the items in an inner panel. That panel sits inside a viewport panel named
 * by MOREBTN_CONTENT, and the items are laid out as a row, a column or wrapped pages. When a row
 * or column overflows, scroll buttons are added; they find the viewport by name under their parent
 * and move its first child. Holding a button down starts a background thread that steps that child
 * until MouseUp sets the shared MOVE_ISSTOP flag or an edge is reached, and a double click jumps a
 * whole viewport. Call init before creating scroll buttons, because their sizes and arrow images
 * are read from static fields it fills.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;

namespace CommonClass
{
   /// <summary>
   /// Every member is static, so the scale, sizes, images and scroll flag are shared by every
   /// screen that uses these helpers.
   /// </summary>
   public class ctlLayout
   {
       /// <summary>
       /// 缩放率
       /// </summary>
       public static float RATE = 1;

       /// <summary>
       /// 显示区域的宽度和高度 默认值顺屏状态的显示区域的宽度和高度
       /// </summary>
       public static int SHOWAREA_W = 1280, SHOWAREA_H = 960;
       /// <summary>
       /// 显示区离左顶的距离
       /// </summary>
       public static int SHOWAREA_T = 0, SHOWAREA_L = 0;

       /// <summary>
       /// 更多页面移动画布是否停止滚动
       /// </summary>
       public static bool MOVE_ISSTOP = true;

       /// <summary>
       /// Design-time reference size; RATE is the ratio of the real display area to this size along
       /// the tighter axis.
       /// </summary>
       public const float DEFAULT_W = 1280, DEFAULT_H = 960;//页面布局设计时的参考长宽
       /// <summary>
       /// Name given to the viewport panel built by loadctls; scroll buttons look it up with a
       /// recursive Find from their parent and use the first match.
       /// </summary>
       public const string MOREBTN_CONTENT = "content";//切换之前页面的名字
       /// <summary>
       /// 翻页速度
       /// </summary>
       public const int MOVE_SPEED = 20;
       /// <summary>
       /// 翻页间隔 ms
       /// </summary>
       public const int MOVE_JIANGE = 100;

       //更多页面移动方向
       public const int MOVE_DIRECT_L = 1, MOVE_DIRECT_R = 2, MOVE_DIRECT_T = 3, MOVE_DIRECT_D = 4;

       /// <summary>
       /// 更多按钮的大小
       /// </summary>
       public static int morebtn_W = 30, morebtn_H = 30;
       /// <summary>
       /// 左移按钮的前景图
       /// </summary>
       public static Image[] morebtn_bg_L = new Image[3];
       /// <summary>
       /// 右移按钮的前景图
       /// </summary>
       public static Image[] morebtn_bg_R = new Image[3];
       /// <summary>
       /// 上移按钮的前景图
       /// </summary>
       public static Image[] morebtn_bg_T = new Image[3];
       /// <summary>
       /// 下移按钮的前景图
       /// </summary>
       public static Image[] morebtn_bg_D = new Image[3];

       /// <summary>
       /// 更多页中页码按钮大小
       /// </summary>
       public static int morepagebtn_W = 60, morepagebtn_H = 30;
       /// <summary>
       /// 更多页中页码按钮的背景
       /// </summary>
       public static Image[] morepagebtn_bg = new Image[3];

       /// <summary>
       /// Parameterless delegate used to run position changes on the UI thread through
       /// Control.Invoke.
       /// </summary>
       private delegate void MyInvoke();

       /// <summary>
       /// 初始化
       /// </summary>
       public static void init(int area_W, int area_H, int more_W, int more_H, Image bg_up, Image bg_down, Image bg_cover,Image morepage_bg)
       {
           initArea(area_W, area_H);
           initMoreBtn(more_W,more_H,bg_up, bg_down, bg_cover);
           // Only one page-button image is passed here, so the pressed and hover entries of
           // morepagebtn_bg are null and page buttons keep a single static background.
           initMorePageBtn(morepage_bg);
       }

       /// <summary>
       /// 初始化显示区域的大小
       /// </summary>
       /// <param name="width"></param>
       /// <param name="height"></param>
       public static void initArea(int width, int height)
       {
           SHOWAREA_W = width;
           SHOWAREA_H = height;
           // RATE follows the tighter axis so the 4:3 design fits inside the area. An area wider
           // than 4:3 scales by height, otherwise by width. Example: 1920×1080 gives 0.5625 <
           // 0.75, so RATE = 1080/960 = 1.125; 1024×1024 gives 1.0, so RATE = 1024/1280 = 0.8.
           if (SHOWAREA_H * 1.0f / (SHOWAREA_W * 1.0f) < 0.75f)
               RATE = SHOWAREA_H * 1.0f / DEFAULT_H;
           else RATE = SHOWAREA_W * 1.0f / DEFAULT_W;
       }

       /// <summary>
       /// 初始化切换列表按钮的前景图
       /// </summary>
       public static void initMoreBtn(int more_W, int more_H, Image bg_up, Image bg_down, Image bg_cover)
       {
           morebtn_W = more_W;
           morebtn_H = more_H;
           // The supplied images are the left-pointing set: index 0 is normal, 1 is pressed and 2
           // is hover. The other three directions are derived from them with the RotateFlipType
           // passed to commonFunction.getImage.
           morebtn_bg_L[0] = bg_up; morebtn_bg_L[1] = bg_down; morebtn_bg_L[2] = bg_cover;
           // Right arrows use the horizontal mirror of the left images.
           morebtn_bg_R[0] = commonFunction.getImage(bg_up, RotateFlipType.RotateNoneFlipX);
           morebtn_bg_R[1] = commonFunction.getImage(bg_down, RotateFlipType.RotateNoneFlipX);
           morebtn_bg_R[2] = commonFunction.getImage(bg_cover, RotateFlipType.RotateNoneFlipX);
           // Top arrows use a 90° rotation of the left images, and down arrows use a 270°
           // rotation.
           morebtn_bg_T[0] = commonFunction.getImage(bg_up, RotateFlipType.Rotate90FlipNone);
           morebtn_bg_T[1] = commonFunction.getImage(bg_down, RotateFlipType.Rotate90FlipNone);
           morebtn_bg_T[2] = commonFunction.getImage(bg_cover, RotateFlipType.Rotate90FlipNone);
           morebtn_bg_D[0] = commonFunction.getImage(bg_up, RotateFlipType.Rotate270FlipNone);
           morebtn_bg_D[1] = commonFunction.getImage(bg_down, RotateFlipType.Rotate270FlipNone);
           morebtn_bg_D[2] = commonFunction.getImage(bg_cover, RotateFlipType.Rotate270FlipNone);
       }

       /// <summary>
       /// 初始化切换列表中页码按钮的背景
       /// </summary>
       /// <param name="bg_up"></param>
       /// <param name="bg_down"></param>
       /// <param name="bg_cover"></param>
       public static void initMorePageBtn(Image bg_up, Image bg_down = null, Image bg_cover = null)
       {
           morepagebtn_bg[0] = bg_up;
           morepagebtn_bg[1] = bg_down;
           morepagebtn_bg[2] = bg_cover;
       }

       /// <summary>
       /// 创建左移按钮
       /// </summary>
       /// <returns></returns>
       public static myLabel createMoreBtn()
       {
           // Shorthand for the horizontal first-end button, which scrolls left.
           return createMoreBtn(false, false);
       }

       /// <summary>
       /// 创建左右移按钮
       /// </summary>
       /// <param name="isSecond">是否为第二个按钮 右边边界的 false为左边界的</param>
       /// <returns></returns>
       public static myLabel createMoreBtn(bool isSecond)
       {
           return createMoreBtn(isSecond, false);
       }

       /// <summary>
       /// 创建左右移按钮
       /// </summary>
       /// <param name="isSecond">是否为第二个按钮 右边边界的 false为左边界的</param>
       /// <returns></returns>
       public static myLabel createMoreBtn(bool isSecond, bool isTopDown)
       {
           myLabel ctl = new myLabel();
           ctl.Width = morebtn_W;
           ctl.Height = morebtn_H;
           // isTopDown picks the axis and isSecond picks the end: (false,false) is left,
           // (true,false) is right, (false,true) is top and (true,true) is down.
           if (!isTopDown)
           {
               if (!isSecond)
               {
                   // Tag carries the MOVE_DIRECT_* value. ctl_MouseDown and ctl_DoubleClick cast
                   // it back to int, so it must stay a boxed int.
                   ctl.Tag = MOVE_DIRECT_L;
                   ctlLayout.setWidth(ctl, morebtn_W);
                   ctlLayout.setHeight(ctl, morebtn_H);
                   ctl.setBg(morebtn_bg_L[0], morebtn_bg_L[1], morebtn_bg_L[2]);
               }
               else
               {
                   ctl.Tag = MOVE_DIRECT_R;
                   ctlLayout.setWidth(ctl, morebtn_W);
                   ctlLayout.setHeight(ctl, morebtn_H);
                   ctl.setBg(morebtn_bg_R[0], morebtn_bg_R[1], morebtn_bg_R[2]);
               }
           }
           else
           {
               if (!isSecond)
               {
                   ctl.Tag = MOVE_DIRECT_T;
                   ctlLayout.setWidth(ctl, morebtn_W);
                   ctlLayout.setHeight(ctl, morebtn_H);
                   ctl.setBg(morebtn_bg_T[0], morebtn_bg_T[1], morebtn_bg_T[2]);
               }
               else
               {
                   ctl.Tag = MOVE_DIRECT_D;
                   ctlLayout.setWidth(ctl, morebtn_W);
                   ctlLayout.setHeight(ctl, morebtn_H);
                   ctl.setBg(morebtn_bg_D[0], morebtn_bg_D[1], morebtn_bg_D[2]);
               }
           }

           // Pressing starts continuous scrolling, releasing stops it, and a double click pages by
           // one whole viewport width or height.
           ctl.MouseDown += ctl_MouseDown;
           ctl.MouseUp += ctl_MouseUp;
           ctl.DoubleClick += ctl_DoubleClick;
           return ctl;
       }

       /// <summary>
       /// 创建更多页面中页码的按钮
       /// </summary>
       /// <param name="pagetag"></param>
       /// <returns></returns>
       public static myLabel createMorepageBtn(int pagetag,Control content)
       {
           myLabel ctl = new myLabel();
           // Name stores the zero-based page index and Tag stores the viewport panel.
           // morepagebtn_Click reads both back, so neither may carry other data.
           ctl.Name = pagetag.ToString();
           ctl.Tag = content;
           // The displayed page number is one-based: pagetag 0 shows 1, placed between two
           // resource strings.
           ctl.setText(evdarix.Properties.Resources.ctlLayout_di + (pagetag + 1).ToString() + evdarix.Properties.Resources.sub_yuding_record_initPagectls_yuding_ye);
           setWidth(ctl, morepagebtn_W);
           setHeight(ctl, morepagebtn_H);
           ctl.setBg(morepagebtn_bg[0],morepagebtn_bg[1], morepagebtn_bg[2]);
           ctl.Click += morepagebtn_Click;
           return ctl;
       }

       private static void morepagebtn_Click(object sender, System.EventArgs e)
       {
           Control content = (Control)((Control)sender).Tag;
           int pagetag = System.Convert.ToInt32(((Control)sender).Name);

           // Moves the viewport's first child so the chosen page is at the top: a 300-high
           // viewport and page 2 give Top -600. This runs in a Click handler on the UI thread, so
           // no Invoke is needed. It only pages vertically.
           content.Controls[0].Top = -(content.Height * pagetag);
       }

       #region 工具方法
       private static void ctl_DoubleClick(object sender, System.EventArgs e)
       {
           // Searches the button's siblings and their descendants for the viewport; if none is
           // found, the double click does nothing.
           Control[] temp = ((Control)sender).Parent.Controls.Find(MOREBTN_CONTENT, true);
           if (0 >= temp.Length) { return; }
           movecontent_page((int)((Control)sender).Tag, temp[0]);
       }

       // 滚动一页
       private static void movecontent_page(int move_direct, Control content)
       {
           MyInvoke a = delegate
           {
               if (MOVE_DIRECT_R == move_direct)
               {
                   // If at most one more viewport of content remains to the right (Right ≤ twice
                   // the width), the child snaps so its right edge ends MOVE_SPEED pixels inside
                   // the viewport; otherwise it shifts left by one width. Example: a 400-wide
                   // viewport and a 1000-wide child at Left -400 give Right 600 ≤ 800, so Left
                   // becomes 400 - 20 - 1000 = -620.
                   if (content.Controls[0].Right <= content.Width * 2)
                   {
                       content.Controls[0].Left = content.Width - MOVE_SPEED - content.Controls[0].Width;
                   }
                   else content.Controls[0].Left -= content.Width;
               }
               else if (MOVE_DIRECT_L == move_direct)
               {
                   // If the child's left edge is less than one viewport width past the left side,
                   // it snaps to Left = MOVE_SPEED, leaving a 20-pixel gap; otherwise it moves
                   // right by one width.
                   if (content.Controls[0].Left > -content.Width)
                   {
                       content.Controls[0].Left = MOVE_SPEED;
                   }
                   else content.Controls[0].Left += content.Width;
               }
               else if (MOVE_DIRECT_D == move_direct)
               {
                   // Vertical paging mirrors the horizontal rules, using Bottom, Top and Height.
                   if (content.Controls[0].Bottom <= content.Height * 2)
                   {
                       content.Controls[0].Top = content.Height - MOVE_SPEED - content.Controls[0].Height;
                   }
                   else content.Controls[0].Top -= content.Height;
               }
               else if (MOVE_DIRECT_T == move_direct)
               {
                   if (content.Controls[0].Top > -content.Height)
                   {
                       content.Controls[0].Top = MOVE_SPEED;
                   }
                   else content.Controls[0].Top += content.Height;
               }
           };
           // The double-click handler already runs on the UI thread, so Invoke runs the delegate
           // synchronously here.
           content.Controls[0].Invoke(a);
       }

       private static void ctl_MouseUp(object sender, MouseEventArgs e)
       {
           // Setting the shared flag makes the scrolling thread leave its loop at its next check,
           // within about one MOVE_JIANGE interval.
           MOVE_ISSTOP = true;
       }

       private static void ctl_MouseDown(object sender, MouseEventArgs e)
       {
           // As with the double click, nothing happens if no viewport named MOREBTN_CONTENT is
           // found.
           Control[] temp = ((Control)sender).Parent.Controls.Find(MOREBTN_CONTENT, true);
           if (0 >= temp.Length) { return; }
           movecontent((int)((Control)sender).Tag, temp[0]);
       }

       private static void movecontent(int move_direct, Control content)
       {
           // The flag is cleared before the thread starts so its first loop check sees false.
           // There is a single static flag, so releasing any scroll button stops every running
           // scroll thread.
           MOVE_ISSTOP = false;
           Thread auto_move_thread = new Thread(new ParameterizedThreadStart(movecontent_thread));
           // Direction and viewport are packed into an object array in the order
           // movecontent_thread unpacks them.
           auto_move_thread.Start(new object[] { move_direct, content });
       }

       private static void movecontent_thread(object obj)
       {
           //启动一个线程进行滚动
           object[] param = (object[])obj;
           // Bounds are read on this worker thread, while each position change goes through Invoke
           // so it runs on the UI thread.
           int move_direct = (int)param[0];
           Control content = (Control)param[1];
           // Each pass moves MOVE_SPEED pixels and then sleeps MOVE_JIANGE ms, about 20 pixels per
           // 100 ms, until the flag is set or an edge is reached.
           while (!MOVE_ISSTOP)
           {
               if (MOVE_DIRECT_R == move_direct)
               {
                   // The edge test runs before the step. Example: with a 400-wide viewport, Right
                   // 410 steps to 390 and the next pass stops there.
                   if (content.Controls[0].Right <= content.Width)
                   {
                       MOVE_ISSTOP = true;
                       return;//已经移动到最右边 停止移动
                   }
                   MyInvoke a = delegate
                   {
                       content.Controls[0].Left -= MOVE_SPEED;
                   };
                   content.Controls[0].Invoke(a);
               }
               else if (MOVE_DIRECT_L == move_direct)
               {
                   // Leftward scrolling stops once Left turns positive, so the child can rest up
                   // to MOVE_SPEED pixels right of the viewport's left side; this matches the gap
                   // the page handler snaps to.
                   if (content.Controls[0].Left > 0)
                   {
                       MOVE_ISSTOP = true;
                       return;//已经移动到最左边 停止移动
                   }
                   MyInvoke a = delegate
                   {
                       content.Controls[0].Left += MOVE_SPEED;
                   };
                   content.Controls[0].Invoke(a);
               }
               else if (MOVE_DIRECT_D == move_direct)
               {
                   // Downward scrolling stops once the child's bottom edge is inside the viewport,
                   // mirroring the rightward rule.
                   if (content.Controls[0].Bottom <= content.Height)
                   {
                       MOVE_ISSTOP = true;
                       return;//已经移动到最下边 停止移动
                   }
                   MyInvoke a = delegate
                   {
                       content.Controls[0].Top -= MOVE_SPEED;
                   };
                   content.Controls[0].Invoke(a);
               }
               else if (MOVE_DIRECT_T == move_direct)
               {
                   // Upward scrolling stops once Top turns positive, mirroring the leftward rule.
                   if (content.Controls[0].Top > 0)
                   {
                       MOVE_ISSTOP = true;
                       return;//已经移动到最上边 停止移动
                   }
                   MyInvoke a = delegate
                   {
                       content.Controls[0].Top += MOVE_SPEED;
                   };
                   content.Controls[0].Invoke(a);
               }

               Thread.Sleep(MOVE_JIANGE);
           }
       }

       #endregion
       
       #region 初始化Control属性

       /// <summary>
       /// 初始化控件的参数
       /// </summary>
       /// <param name="ctl"></param>
       public static void initctl(Control ctl)
       {

       }

       #endregion

       #region 设置父控件
       /// <summary>
       /// 将某个控件加入父容器 
       /// </summary>
       /// <param name="parent"></param>
       /// <param name="ctl"></param>
       public static void setParent(Control parent, Control ctl)
       {
           initctl(ctl);
           // The Contains guard leaves a control that is already a child of parent where it is.
           if (!parent.Controls.Contains(ctl))
           {
               parent.Controls.Add(ctl);
           }
       }

       /// <summary>
       /// 将某些控件加入父容器 
       /// </summary>
       /// <param name="parent"></param>
       /// <param name="items"></param>
       public static void setParent(Control parent, Control[] items)
       {
           // Unlike the single-control overload, these items are added without a Contains check.
           foreach (var item in items)
           {
               initctl(item);
           }
           parent.Controls.AddRange(items);
       }

       #endregion

       #region 设置控件位置和大小

       /// <summary>
       /// 设置控件的宽度
       /// </summary>
       /// <param name="ctl"></param>
       /// <param name="whidth"></param>
       public static void setWidth(Control ctl, int width)
       {
           ctl.Width = width;
       }
       /// <summary>
       /// 设置控件的宽度
       /// </summary>
       /// <param name="ctl"></param>
       /// <param name="whidth"></param>
       public static void setWidth(Control ctl, layoutStyle width_style)
       {
           // FIll_PARENT copies the parent's current width, so the parent must already be set.
           // FIll_MAX uses the design width scaled by RATE, e.g. 1280 × 1.125 = 1440. Any other
           // style leaves the width unchanged.
           if (layoutStyle.FIll_PARENT == width_style)
           {
               ctl.Width = ctl.Parent.Width;
           }
           else if (layoutStyle.FIll_MAX == width_style)
           {
               ctl.Width = System.Convert.ToInt32(DEFAULT_W * RATE);
           }
       }

       /// <summary>
       /// 设置控件的高度
       /// </summary>
       /// <param name="ctl"></param>
       /// <param name="height"></param>
       public static void setHeight(Control ctl, int height)
       {
           ctl.Height = height;
       }
       /// <summary>
       /// 设置控件的高度
       /// </summary>
       /// <param name="ctl"></param>
       /// <param name="height"></param>
       public static void setHeight(Control ctl, layoutStyle height_style)
       {
           // Same rules as the width overload, using the parent's height or DEFAULT_H × RATE.
           if (layoutStyle.FIll_PARENT == height_style)
           {
               ctl.Height = ctl.Parent.Height;
           }
           else if (layoutStyle.FIll_MAX == height_style)
           {
               ctl.Height = System.Convert.ToInt32(DEFAULT_H * RATE);
           }
       }

       /// <summary>
       /// 设置控件在父容器的位置
       /// </summary>
       /// <param name="height"></param>
       public static void setPositionInParent(Control ctl, Point position)
       {
           // By default the top-left corner sits MOVE_SPEED pixels up and left of the point. If
           // the control would overflow the parent's right or bottom side, it flips so its far
           // edge ends MOVE_SPEED pixels past the point. If it fits neither way, it is centred on
           // that axis.
           int margin_left = MOVE_SPEED;//默认一个间距
           int margin_top = MOVE_SPEED;//默认一个间距
           int left = position.X - margin_left;
           int top = position.Y - margin_top;
           // Example: parent 800 wide, control 300, X 700. Since 280 > 100 and 280 ≤ 700, left =
           // 700 - 280 = 420, and the right edge lands at 720.
           if (ctl.Width - margin_left > ctl.Parent.Width - position.X)
           {
               if (ctl.Width - margin_left > position.X)
               {//这个地方幕布空间放不下了
                   left = (ctl.Parent.Width - ctl.Width) / 2;
               }
               else
               {
                   left = position.X - (ctl.Width - margin_left);
               }
           }

           if (ctl.Height - margin_top > ctl.Parent.Height - position.Y)
           {
               if (ctl.Height - margin_top > position.Y)
               {
                   top = (ctl.Parent.Height - ctl.Height) / 2;
               }
               else
               {
                   top = position.Y - (ctl.Height - margin_top);
               }
           }
           // setTopLeft also anchors the control to Top|Left.
           setTopLeft(ctl, top, left);
       }
       #endregion

       #region 绑定控件的布局锚
       /// <summary>
       /// 绑定控件的定位锚  靠上
       /// </summary>
       /// <param name="ctl"></param>
       /// <param name="top"></param>
       public static void setTop(Control ctl, int top)
       {
           ctl.Top = top;
           // Anchor is replaced, not combined, so any earlier anchor is dropped; setTopLeft sets
           // the combined value afterwards.
           ctl.Anchor = AnchorStyles.Top;
       }

       /// <summary>
       /// 绑定控件的定位锚 靠下
       /// </summary>
       /// <param name="ctl"></param>
       /// <param name="button"></param>
       public static void setBottom(Control ctl, int bottom)
       {
           setBottom(ctl, bottom, ctl.Parent.Height);
       }
       public static void setBottom(Control ctl, int bottom, int parent_H)
       {
           // bottom is the gap between the control's lower edge and the parent's: parent 600,
           // bottom 10 and height 50 give Top 540. Passing parent_H lets callers place a control
           // before it has a parent.
           ctl.Top = parent_H - bottom - ctl.Height;
           ctl.Anchor = AnchorStyles.Bottom;
       }


       /// <summary>
       /// 绑定控件的定位锚 靠左
       /// </summary>
       /// <param name="ctl"></param>
       /// <param name="left"></param>
       public static void setLeft(Control ctl, int left)
       {
           ctl.Left = left;
           ctl.Anchor = AnchorStyles.Left;
       }
       /// <summary>
       /// 绑定控件的定位锚 靠右
       /// </summary>
       /// <param name="ctl"></param>
       /// <param name="right"></param>
       public static void setRight(Control ctl, int right)
       {
           setRight(ctl, right, ctl.Parent.Width);
       }
       public static void setRight(Control ctl, int right, int parent_W)
       {
           // Same rule horizontally: parent 800, right 10 and width 100 give Left 690.
           ctl.Left = parent_W - right - ctl.Width;
           ctl.Anchor = AnchorStyles.Right;
       }
       /// <summary>
       /// 绑定控件的定位锚 靠上靠左
       /// </summary>
       /// <param name="ctl"></param>
       /// <param name="left"></param>
       public static void setTopLeft(Control ctl, int top, int left)
       {
           setTop(ctl, top);
           setLeft(ctl, left);
           // The combined anchor is set last, because setTop and setLeft each overwrite Anchor
           // with a single side.
           ctl.Anchor = AnchorStyles.Top | AnchorStyles.Left;
       }

       /// <summary>
       /// 绑定控件的定位锚 靠下靠右
       /// </summary>
       /// <param name="ctl"></param>
       /// <param name="left"></param>
       public static void setBottomRight(Control ctl, int bottom, int right)
       {
           setBottomRight(ctl, bottom, right, ctl.Parent.Width, ctl.Parent.Height);
       }
       public static void setBottomRight(Control ctl, int bottom, int right, int parent_W, int parent_H)
       {
           setBottom(ctl, bottom, parent_H);
           setRight(ctl, right, parent_W);
           // The combined anchor is set last, because setBottom and setRight each overwrite Anchor
           // with a single side.
           ctl.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
       }
       #endregion

       #region 对齐方式

       /// <summary>
       /// 设置对齐方式
       /// </summary>
       /// <param name="ctl"></param>
       /// <param name="align"></param>
       public static void setAlign(Control ctl, layoutStyle align)
       {
           if (layoutStyle.ALIGN_CENTER == align)
           {
               // Uses the current sizes of both the control and its parent, so size the control
               // and attach it first. Integer division rounds toward zero, and a control larger
               // than its parent gets a negative offset.
               ctl.Left = (ctl.Parent.Width - ctl.Width) / 2;
               ctl.Top = (ctl.Parent.Height - ctl.Height) / 2;
           }
           else if (layoutStyle.ALIGN_CENTER_H == align)
           {
               ctl.Left = (ctl.Parent.Width - ctl.Width) / 2;
           }
           else if (layoutStyle.ALIGN_CENTER_V == align)
           {
               ctl.Top = (ctl.Parent.Height - ctl.Height) / 2;
           }
       }
       #endregion

       /// <summary>
       /// 根据当前显示区域大小 获取某一个长的实际大小
       /// </summary>
       /// <param name="length"></param>
       /// <returns></returns>
       public static int getLength(int length)
       {
           // Scales a design-time length by RATE. Convert.ToInt32 rounds to the nearest integer,
           // and ties go to the even value: 25 at RATE 1.125 is 28.125, which gives 28.
           return System.Convert.ToInt32(length * RATE);
       }


       /// <summary>
       /// 向父容器加载子元素（子元素用List）
       /// margin 子元素的边界 默认10
       /// </summary>
       /// <param name="ctl"></param>
       /// <param name="items"></param>
       public static void loadctls(Control ctl, List<Control> items, int margin)
       {
           // These overloads default to ALIGN_LEFT and no wrapping.
           loadctls(ctl, items, margin, layoutStyle.ALIGN_LEFT);
       }
       public static void loadctls(Control ctl, List<Control> items, int margin, bool autoNewLine)
       {
           loadctls(ctl, items, margin, layoutStyle.ALIGN_LEFT, autoNewLine);
       }
       public static void loadctls(Control ctl, List<Control> items, int margin, bool autoNewLine, Image bg)
       {
           loadctls(ctl, items, margin, layoutStyle.ALIGN_LEFT, autoNewLine, bg);
       }
       public static void loadctls(Control ctl, List<Control> items, int margin, layoutStyle align)
       {
           loadctls(ctl, items, margin, align, false);
       }
       /// <summary>
       /// 向父容器加载子元素（子元素用List）
       /// margin 子元素的边界 默认10
       /// align 
       ///      自动对齐方式 ALIGN_LEFT  
       ///                   ALIGN_TOP   
       ///                   ALIGN_RIGHT 
       ///                   ALIGN_BOTTOM
       /// margin_bottom 子元素的间距
       /// </summary>
       /// <param name="ctl"></param>
       /// <param name="items"></param>
       public static void loadctls(Control ctl, List<Control> items, int margin, layoutStyle align, bool autoNewLine, Image bg = null)
       {
           // Existing children of ctl are removed first, so an empty list leaves ctl empty.
           ctl.Controls.Clear();
           if (0 >= items.Count) { return; }
           // pa holds all items and is the only child of content, the named viewport; this is why
           // the scroll code moves content.Controls[0].
           Panel pa = new Panel();
           if (bg != null)
           {
               pa.BackgroundImage = bg;
               pa.BackgroundImageLayout = ImageLayout.Stretch;
           }
           Panel content = new Panel();
           content.Name = MOREBTN_CONTENT;
           setParent(content, pa);
           // total is the running offset along the layout axis, starting at margin; in wrapping
           // mode it is instead the top offset of the current page.
           int total = margin;
           int line_count_w = 0;
           int line_count_h = 0;
           for (int i = 0; i < items.Count; i++)
           {
               if (autoNewLine)
               {//自动换行 从左到右排序
                   // A row wraps when the next item plus margin would pass ctl's width, and a page
                   // wraps one ctl height down when the new row would pass ctl's height. Example:
                   // ctl 400×300, items 100×80, margin 10. Three items fit per row (for the
                   // fourth, 330 + 110 > 400), rows start at 10, 100 and 190, and the tenth item
                   // opens page two at top 310.
                   if (line_count_w + items[i].Width + margin > ctl.Width)
                   {
                       line_count_w = 0;
                       line_count_h += items[i].Height + margin;
                       if (line_count_h + items[i].Height + margin > ctl.Height)
                       {//长度超出 另起一行
                           line_count_h = 0;
                           total += ctl.Height;
                       }
                   }
                   setTopLeft(items[i], line_count_h + total, line_count_w + margin);
                   line_count_w += items[i].Width + margin;
                   pa.Width = ctl.Width;
                   // Here pa's height is only the current page's top offset; after the loop it is
                   // padded to whole pages.
                   pa.Height = total;
                   content.Width = ctl.Width;
                   content.Height = ctl.Height;
               }
               else if (layoutStyle.ALIGN_LEFT == align || layoutStyle.ALIGN_RIGHT == align || layoutStyle.ALIGN_CENTER_H == align)
               {//从左侧开始排布
                   // In a row, each item's left is the running total and its top is margin.
                   // Example: widths 100 and 150 with margin 10 give lefts 10 and 120, and total
                   // 280 including a trailing margin.
                   setTopLeft(items[i], margin, total);
                   total += margin + items[i].Width;
                   pa.Height = ctl.Height;
                   pa.Width = total;
                   content.Height = pa.Height;
                   content.Width = pa.Width;
               }
               else if (layoutStyle.ALIGN_TOP == align || layoutStyle.ALIGN_BOTTOM == align || layoutStyle.ALIGN_CENTER_V == align)
               {//从顶部开始排布
                   // Column layout mirrors the row: each item's top is the running total, and
                   // total grows by margin plus the item height.
                   setTopLeft(items[i], total, margin);
                   total += margin + items[i].Height;
                   pa.Width = ctl.Width;
                   pa.Height = total;
                   content.Width = pa.Width;
                   content.Height = pa.Height;
               }
           }
           if (autoNewLine)
           {
               // Rounds pa up to a whole number of viewport heights so the page buttons can
               // address each page: 310 with a 300 viewport becomes 600, two pages.
               if (pa.Height % content.Height != 0)
               {//不是整数倍 高度不是整数倍 补齐成整数倍
                   pa.Height += content.Height - pa.Height % content.Height;
               }
           }
           else if (layoutStyle.ALIGN_RIGHT == align)
           {
               // Only when the row fits does ALIGN_RIGHT move the viewport: ctl 500 wide, total
               // 280 and margin 10 give Left 210.
               if (ctl.Width > total)
               {
                   int display_width = ctl.Width - total - margin;//留一个边界 左右都需要
                   setLeft(content, display_width);
               }
           }
           else if (layoutStyle.ALIGN_CENTER_H == align)
           {
               if (ctl.Width > total)
               {
                   // Centres a fitting row: (500 - 280) / 2 = 110.
                   int display_width = (ctl.Width - total) / 2;
                   setLeft(content, display_width);
               }
           }
           else if (layoutStyle.ALIGN_BOTTOM == align)
           {
               // Only when the column fits does ALIGN_BOTTOM move the viewport down, to ctl height
               // minus total minus margin.
               if (ctl.Height > total)
               {
                   int display_height = ctl.Height - total - margin;
                   setTop(content, display_height);
               }
           }
           else if (layoutStyle.ALIGN_CENTER_V == align)
           {
               if (ctl.Height > total)
               {
                   int display_height = (ctl.Height - total) / 2;
                   setTop(content, display_height);
               }
           }

           // Items are added to pa in list order, after their positions have been set.
           pa.Controls.AddRange(items.ToArray());
           List<Control> add_to_parent = new List<Control>();
           add_to_parent.Add(content);
           myLabel l = null;
           myLabel r = null;
           Panel t = null;
           if (!autoNewLine)
           {
               if (layoutStyle.ALIGN_LEFT == align || layoutStyle.ALIGN_RIGHT == align || layoutStyle.ALIGN_CENTER_H == align)
               {
                   // Scroll buttons are added only for non-wrapping layouts whose content exceeds
                   // ctl. The viewport then shrinks to the space between the two buttons, which
                   // are centred across the axis.
                   if (total > ctl.Width)
                   {//超出范围 需要增加左右更多按钮，并保证按钮居中
                       l = createMoreBtn();
                       r = createMoreBtn(true);
                       add_to_parent.Add(l);
                       add_to_parent.Add(r);
                       l.Top = (ctl.Height - l.Height) / 2;
                       r.Top = (ctl.Height - r.Height) / 2;
                       r.Left = ctl.Width - r.Width;
                       // Example: ctl 600 wide with 30-pixel buttons leaves a 540-pixel viewport
                       // starting at Left 30.
                       content.Width = ctl.Width - l.Width - r.Width;
                       setLeft(content, l.Width);
                   }
               }
               else if (layoutStyle.ALIGN_TOP == align || layoutStyle.ALIGN_BOTTOM == align)
               {
                   if (total > ctl.Height)
                   {//超出范围 需要增加上下更多按钮，并保证按钮居中
                       l = createMoreBtn(false, true);
                       r = createMoreBtn(true, true);
                       add_to_parent.Add(l);
                       add_to_parent.Add(r);
                       l.Left = (ctl.Width - l.Width) / 2;
                       r.Left = (ctl.Width - r.Width) / 2;
                       r.Top = ctl.Height - r.Height;
                       // Vertical case: ctl 400 high with 30-pixel buttons leaves a 340-pixel
                       // viewport starting at Top 30.
                       content.Height = ctl.Height - l.Height - r.Height;
                       setTop(content, l.Height);
                   }
               }
           }
           // All pieces are attached with one AddRange, and the buttons are then brought to the
           // front so they draw above the viewport.
           setParent(ctl, add_to_parent.ToArray());
           if (l != null)
           {
               l.BringToFront();
               r.BringToFront();
           }
           if (t != null)
           {
               t.BringToFront();
           }
       }
   }
}
