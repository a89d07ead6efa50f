/*
 * Base class for label and receipt printing that sizes the printable area from the chosen printer
 * and lays text out line by line. Each line is either drawn at once or queued as a printobj item.
 * setPrinter must run first: it fills pagesize, shrinks it by the margin and may set pirnterType
 * to TYPE_58. Every drawstring overload funnels into one method that wraps text to a width,
 * advances a cursor and, when queuing, inserts OBJ_NEWPAGE markers once the cursor passes the page
 * height. drawobj later replays one queued item onto a Graphics, and clear_printobj resets the
 * queue and counters between jobs.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Drawing;

namespace CommonClass
{
    public abstract class printlabel
    {
        /// <summary>
        /// Name given to setPrinter; empty until it is called.
        /// </summary>
        string printer = string.Empty;
        /// <summary>
        /// Printable width and height after setPrinter subtracts both margins; drawstring compares
        /// the cursor's Y against Height to decide page breaks.
        /// </summary>
        protected paperSize pagesize = new paperSize();
        /// <summary>
        /// Queue built by drawstring when directdraw is false, holding text, lines, bitmaps and
        /// OBJ_NEWPAGE markers for drawobj to replay one by one.
        /// </summary>
        protected List<printobj> obj_ls = new List<printobj>();
        protected int currentpage = 1;

        /// <summary>
        /// Margin in the same units as pagesize; the default equals 5 / one_point, the same value
        /// setPrinter(string) produces with its margin of 5.
        /// </summary>
        protected float paper_margin = 19.68504f;
        /// <summary>
        /// Millimetres per hundredth of an inch; dividing a millimetre count by it gives hundredths
        /// of an inch, as setPrinter and drawstring do for the margin and line gap.
        /// </summary>
        protected const float one_point = 0.254f;
        /// <summary>
        /// One millimetre in hundredths of an inch.
        /// </summary>
        protected const float one_m = 1f / one_point;
        /// <summary>
        /// Width classes held in pirnterType; of these, only TYPE_58 is assigned in this class, by
        /// setPrinter.
        /// </summary>
        protected const int TYPE_NO = 0;
        protected const int TYPE_80 = 80;
        protected const int TYPE_58 = 58;

        /// <summary>
        /// Alignment codes for drawstring; with any other value it draws nothing and returns pos
        /// unchanged.
        /// </summary>
        protected const int ALIGN_LEFT = 1;
        protected const int ALIGN_CENTER = 2;

        protected int pirnterType = TYPE_NO;

        protected int objindex = 0;
        /// <summary>
        /// Incremented by drawstring each time it queues a page break, and reset with objindex and
        /// currentpage by clear_printobj.
        /// </summary>
        protected int pageCount = 0;

        public void setPrinter(string _printer)
        {
            setPrinter(_printer, 5);
        }

        /// <summary>
        /// The margin is divided by one_point like the line gap: with margin 5, paper_margin
        /// becomes about 19.685 and each dimension loses Convert.ToInt32(39.37) = 39, so a width of
        /// 300 becomes 261.
        /// </summary>
        public void setPrinter(string _printer, int margin)
        {
            printer = _printer;
            // System.Drawing.Printing.PaperSize reports width and height in hundredths of an inch,
            // the unit the thresholds below and paper_margin use.
            PaperSize ps = commonFunction.getPrinterPageSize(printer);
            pagesize.Width = ps.Width;
            pagesize.Height = ps.Height;
            // Any width under 267.71652 already lies outside the 291.33856 to 334.64566 range, so
            // in effect only widths under 267.71652 set TYPE_58; wider paper leaves pirnterType as
            // it was.
            if (!(pagesize.Width > 291.33856f && pagesize.Width < 334.64566f) && pagesize.Width < 267.71652f)
            {
                pirnterType = TYPE_58;
            }
            paper_margin = Convert.ToSingle(margin / one_point);

            // Width and Height are ints, so the doubled margin is rounded by Convert.ToInt32
            // before it is subtracted; pagesize then covers only the area inside both margins.
            pagesize.Width -= Convert.ToInt32(paper_margin * 2);
            pagesize.Height -= Convert.ToInt32(paper_margin * 2);
        }

        public string getPrinter()
        {
            return printer;
        }

        /// <summary>
        /// Has the PrintPageEventHandler signature, so a subclass's override can be attached to
        /// PrintDocument.PrintPage.
        /// </summary>
        public abstract void pd_PrintPage(Object sender, System.Drawing.Printing.PrintPageEventArgs ev);

        /// <summary>
        /// Replaces obj_ls with a new list rather than clearing it and resets the counters, so the
        /// next job starts on page 1 with nothing queued.
        /// </summary>
        protected void clear_printobj()
        {
            obj_ls = new List<printobj>();
            objindex = 0;
            currentpage = 1;
            pageCount = 0;
        }

        /// <summary>
        /// Left-aligned with a line gap of 1, drawn straight to g through the linegrap overload's
        /// directdraw default of true.
        /// </summary>
        protected PointF drawstring(Graphics g, string str, Font font, float width, PointF pos)
        {
            return drawstring(g, str, font, width, pos, ALIGN_LEFT, 1);
        }

        protected PointF drawstring(Graphics g, string str, Font font, float width, PointF pos, bool directdraw)
        {
            return drawstring(g, str, font, width, pos, ALIGN_LEFT, 1, directdraw);
        }

        protected PointF drawstring(Graphics g, string str, Font font, float width, PointF pos, int align)
        {
            return drawstring(g, str, font, width, pos, align, 1);
        }

        protected PointF drawstring(Graphics g, string str, Font font, float width, PointF pos, 
            int align,bool directdraw)
        {
            return drawstring(g, str, font, width, pos, align,1,directdraw);
        }

        protected PointF drawstring(Graphics g, string str, Font font, float width, PointF pos, int align, float linegrap)
        {
            return drawstring(g, str, font, width, pos, align, linegrap, true);
        }

        /// <summary>
        /// Returns the cursor after the last line: X is the right edge of the last chunk and Y the
        /// top of the next line. Each line adds font.GetHeight(g) plus linegrap / one_point, so a
        /// gap of 1 adds about 3.937. Empty text under ALIGN_LEFT draws nothing and returns pos,
        /// while under ALIGN_CENTER it still takes the single-line branch and advances one line.
        /// </summary>
        protected PointF drawstring(Graphics g, string str, Font font, float width, 
            PointF pos, int align, float linegrap ,bool directdraw)
        {
            float x = pos.X;
            float y = pos.Y;
            PointF curpos = new PointF(x, y);

            string drawStr = str;
            SizeF size = g.MeasureString(drawStr, font);
            if (ALIGN_CENTER == align)
            {
                StringFormat sf = new StringFormat();
                sf.LineAlignment = StringAlignment.Near;

                // Text wider than width is cut by commonFunction.subStringByWidth into chunks,
                // each centred on its own line; the loop only advances if every chunk removes at
                // least one character from drawStr.
                if (size.Width > width)
                {
                    while (0 < drawStr.Length)
                    {
                        string subString = commonFunction.subStringByWidth(drawStr, 0, width, font, g);
                        drawStr = drawStr.Substring(subString.Length);
                        size = g.MeasureString(subString, font);
                        if (directdraw)
                        {
                            // The centring offset is half the unused width: a 60-wide chunk in a
                            // 100-wide column starts at x + 20.
                            g.DrawString(subString, font, Brushes.Black, x + (width - size.Width) / 2, curpos.Y, sf);
                        }
                        else
                        {
                            obj_ls.Add(new printobj(printobj.OBJ_STRING, subString, font, Brushes.Black,
                                new PointF(x + (width - size.Width) / 2, curpos.Y), sf));
                        }
                        curpos.X = g.MeasureString(subString, font).Width + (width - size.Width) / 2 + x;
                        curpos.Y += font.GetHeight(g) + 1 * linegrap / one_point;

                        // Page breaks are tracked only when queuing. The marker goes before the
                        // item just added, so that item moves to the top of the next page at
                        // paper_margin, and the cursor restarts one line below it.
                        if (!directdraw && curpos.Y > pagesize.Height)
                        {
                            obj_ls.Insert(obj_ls.Count - 1, new printobj(printobj.OBJ_NEWPAGE));
                            pageCount++;
                            obj_ls[obj_ls.Count - 1].point_start.Y = paper_margin;
                            curpos.Y = paper_margin + font.GetHeight(g) + 1 * linegrap / one_point;
                        }
                    }
                }
                else
                {
                    if (directdraw)
                    {
                        g.DrawString(drawStr, font, Brushes.Black, x + (width - size.Width) / 2, curpos.Y, sf);
                    }
                    else
                    {
                        obj_ls.Add(new printobj(printobj.OBJ_STRING, drawStr, font, Brushes.Black,
                        new PointF(x + (width - size.Width) / 2, curpos.Y), sf));
                    }
                    curpos.X = g.MeasureString(drawStr, font).Width + (width - size.Width) / 2 + x;
                    curpos.Y += font.GetHeight(g) + 1 * linegrap / one_point;

                    if (!directdraw && curpos.Y > pagesize.Height)
                    {
                        obj_ls.Insert(obj_ls.Count - 1, new printobj(printobj.OBJ_NEWPAGE));
                        pageCount++;
                        obj_ls[obj_ls.Count - 1].point_start.Y = paper_margin;
                        curpos.Y = paper_margin + font.GetHeight(g) + 1 * linegrap / one_point;
                    }
                }
            }
            else if (ALIGN_LEFT == align)
            {
                // Left alignment always goes through the chunking loop, so text that fits still
                // becomes one chunk.
                while (0 < drawStr.Length)
                {
                    string subString = commonFunction.subStringByWidth(drawStr, 0, width, font, g);
                    drawStr = drawStr.Substring(subString.Length);
                    if (directdraw)
                    {
                        // Direct drawing truncates the position to whole units; queued items keep
                        // float positions and are truncated later in drawobj.
                        g.DrawString(subString, font, Brushes.Black, (int)x, (int)curpos.Y, new StringFormat());
                    }
                    else
                    {
                        obj_ls.Add(new printobj(printobj.OBJ_STRING, subString, font, Brushes.Black,
                       new PointF(x, curpos.Y), new StringFormat()));
                    }

                    curpos.X = g.MeasureString(subString, font).Width + x;
                    curpos.Y += font.GetHeight(g) + 1 * linegrap / one_point;

                    if (!directdraw && curpos.Y > pagesize.Height)
                    {
                        obj_ls.Insert(obj_ls.Count - 1, new printobj(printobj.OBJ_NEWPAGE));
                        pageCount++;
                        obj_ls[obj_ls.Count - 1].point_start.Y = paper_margin;
                        curpos.Y = paper_margin + font.GetHeight(g) + 1 * linegrap / one_point;
                    }
                }
            }

            return curpos;
        }

        /// <summary>
        /// Replays one queued item onto g and returns true once it is drawn. OBJ_NEWPAGE and any
        /// unknown type return false without drawing, and so does any exception raised while
        /// drawing.
        /// </summary>
        protected bool drawobj(printobj obj, Graphics g)
        {
            //Mono 打印时线和图已按 1/100 英寸换算，不用 commonFunction.print 给文字的缩放，画完再还原
            System.Drawing.Drawing2D.Matrix textScale = g.Transform;
            try
            {
                if (printobj.OBJ_STRING == obj.type)
                {
                    g.DrawString(obj.content, obj.font, obj.brush, (int)obj.point_start.X, (int)obj.point_start.Y, obj.sf);
                }
                else if (printobj.OBJ_LINE == obj.type)
                {
                    g.ResetTransform();
                    g.DrawLine(obj.pen, obj.point_start, obj.point_end);
                }
                else if (printobj.OBJ_BMP == obj.type)
                {
                    g.ResetTransform();
                    g.DrawImageUnscaled(obj.bmp, (int)obj.point_start.X, (int)obj.point_start.Y);
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
            finally
            {
                g.Transform = textScale;
            }
            return true;
        }

        /// <summary>
        /// One queued drawing step whose type picks the fields drawobj reads: content, font, brush
        /// and sf for strings, pen and both points for lines, bmp and point_start for bitmaps.
        /// OBJ_NEWPAGE items use only type.
        /// </summary>
        protected class printobj
        {
            public const int OBJ_NEWPAGE = 1;
            public const int OBJ_STRING = 2;
            public const int OBJ_LINE = 3;
            public const int OBJ_BMP = 4;

            public Bitmap bmp = null;
            public int type = OBJ_STRING;
            public string content = string.Empty;
            /// <summary>
            /// Default font, replaced when the string constructor is used.
            /// </summary>
            public Font font = new Font("宋体", 10f);
            public Brush brush = Brushes.Black;
            public PointF point_start = new PointF(0F, 0F);
            public PointF point_end = new PointF(0F, 0F);

            public StringFormat sf = new StringFormat();

            public Pen pen = new Pen(Color.Black);

            public printobj()
            {
            }

            public printobj(int _type)
            {
                this.type = _type;
            }

            public printobj(int _type, string _content, Font _font, Brush _brush, PointF _point_start, StringFormat _sf)
            {
                this.type = _type;
                this.content = _content;
                this.font = _font;
                this.brush = _brush;
                this.point_start = _point_start;
                this.sf = _sf;
            }

            public printobj(int _type, Pen _pen, PointF _point_start, PointF _point_end)
            {
                this.type = _type;
                this.pen = _pen;
                this.point_start = _point_start;
                this.point_end = _point_end;
            }

            public printobj(int _type, Bitmap _bmp, PointF _point_start)
            {
                this.type = _type;
                this.bmp = _bmp;
                this.point_start = _point_start;
            }
        }

        /// <summary>
        /// Mutable integer dimensions that setPrinter fills from the printer and then shrinks in
        /// place.
        /// </summary>
        protected class paperSize
        {
            public int Width;
            public int Height;
        }
    }
}
