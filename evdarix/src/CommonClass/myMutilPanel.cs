/*
 * Extends Panel so that a panel and every control nested inside it act as one clickable, skinnable
 * unit. The on* methods store a caller's handler and hook private relays onto every descendant,
 * which call that handler with the panel itself as sender. The setBg and setBgColor families keep
 * up, down and cover images or colors in fields. They first unhook their relays from the panel and
 * all descendants, then hook MouseUp, MouseDown, MouseEnter and MouseLeave only for the states
 * supplied, and each relay repaints the whole tree. Children must already be added before these
 * methods run, because each walk reaches only the controls present at call time.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace CommonClass
{
    public class myMutilPanel : Panel
    {
        /// <summary>
        /// Handlers stored by the on* methods; the item_* relays call them with this panel as
        /// sender, so a relay can only fire after its on* method has stored a handler.
        /// </summary>
        private MouseEventHandler _target_mouseclick;
        private EventHandler _target_mouseleave;
        private EventHandler _target_click;
        private EventHandler _target_DoubleClick;

        //设置背景图片时，保存
        private Image _bg_up;
        /// <summary>
        /// Along with _bg_up, these are the images the bg relays switch to. They are assigned only
        /// when setBg receives a down or cover image, so a single-image setBg leaves them holding
        /// whatever an earlier call stored.
        /// </summary>
        private Image _bg_down;
        private Image _bg_cover;

        /// <summary>
        /// Color.Empty means no color for that state; the bgcolor relays skip any state whose field
        /// is still Color.Empty.
        /// </summary>
        private Color _bgcolor_up = Color.Empty;
        private Color _bgcolor_down = Color.Empty;
        private Color _bgcolor_cover = Color.Empty;

        public myMutilPanel()
        {
            // Zero margin lets the panel sit flush against its neighbours when placed in a layout
            // container.
            this.Margin = new Padding(0);
        }

        public void setSize(int width,int height)
        {
            this.Width = width;
            this.Height = height;
        }

        /// <summary>
        /// target goes directly on the panel, and item_MouseClick goes on each descendant. A click
        /// on a child therefore reaches target with this panel as sender rather than the child.
        /// Each call adds another relay to every descendant, and all of them call the latest
        /// target.
        /// </summary>
        public void onMouseClick(MouseEventHandler target)
        {
            _target_mouseclick = target;
            this.MouseClick += target;
            setAllChildMouseClick(this);
        }

        private void setAllChildMouseClick(Control parent) 
        {
            foreach (Control item in parent.Controls)
            {
                // The panel itself is not hooked here; onMouseClick adds target to it directly.
                item.MouseClick += item_MouseClick;
                if (0 < item.Controls.Count)
                {
                    setAllChildMouseClick(item);
                }
            }
        }

        private void item_MouseClick(object sender, MouseEventArgs e)
        {
            // e still carries coordinates relative to the child that was clicked, not to this
            // panel.
            _target_mouseclick(this, e);
        }

        /// <summary>
        /// Unlike the click variants, target is never attached directly. The relay goes on the
        /// panel as well as on every descendant.
        /// </summary>
        public void onMouseLeave(EventHandler target)
        {
            _target_mouseleave = target;
            setAllChildMouseLeave(this);
        }

        private void setAllChildMouseLeave(Control parent)
        {
            // Removing before adding keeps a single relay per control when onMouseLeave is called
            // more than once; removing a handler that is not attached does nothing.
            parent.MouseLeave -= item_MouseLeave;
            parent.MouseLeave += item_MouseLeave;
            foreach (Control item in parent.Controls)
            {
                setAllChildMouseLeave(item);
            }
        }

        private void item_MouseLeave(object sender, EventArgs e)
        {
            // MouseLeave also fires when the pointer moves from the panel onto one of its
            // children, or back. target is called only when commonFunction.isMouseInControl(this)
            // returns false.
            if (commonFunction.isMouseInControl(this))
            {
            }
            else
            {
                _target_mouseleave(this, e);
            }
        }
        
        public void onClick(EventHandler target)
        {
            // Same pattern as onMouseClick, applied to the Click event.
            _target_click = target;
            this.Click += target;
            setAllChildClick(this);
        }

        private void setAllChildClick(Control parent)
        {
            foreach (Control item in parent.Controls)
            {
                item.Click += item_Click;
                if (0 < item.Controls.Count)
                {
                    setAllChildClick(item);
                }
            }
        }

        private void item_Click(object sender, EventArgs e)
        {
            _target_click(this, e);
        }

        public void onDoubleClick(EventHandler target)
        {
            // Same pattern as onMouseClick, applied to the DoubleClick event.
            _target_DoubleClick = target;
            this.DoubleClick += target;
            setAllChildDoubleClick(this);
        }

        private void setAllChildDoubleClick(Control parent)
        {
            foreach (Control item in parent.Controls)
            {
                item.DoubleClick += item_DoubleClick;
                if (0 < item.Controls.Count)
                {
                    setAllChildDoubleClick(item);
                }
            }
        }

        private void item_DoubleClick(object sender, EventArgs e)
        {
            _target_DoubleClick(this, e);
        }
        
        //设置背景图片
        public void setBg(Image bg)
        {
            // With no down or cover image, the three-image setBg unhooks every image relay, so the
            // image stays fixed.
            setBg(bg, null, null);
        }

        public void setBg(Image bg, ImageLayout bgstyle)
        {
            setBg(bg, null, null, bgstyle);
        }

        public void setBg(Image bg_up, Image bg_down)
        {
            setBg(bg_up, bg_down, null);
        }

        public void setBg(Image bg_up, Image bg_down, ImageLayout bgstyle)
        {
            setBg(bg_up, bg_down, null, bgstyle);
        }

        public void setBg(Image bg_up, Image bg_down, Image bg_cover, ImageLayout bgstyle)
        {
            setBg(bg_up, bg_down, bg_cover);
            // This runs after the three-image setBg, which forces Stretch, so bgstyle is the
            // layout that takes effect.
            this.BackgroundImageLayout = bgstyle;
        }

        public void setBg(Image bg_up, Image bg_down, Image bg_cover)
        {
            // The panel and every descendant get bg_up with Stretch layout; a null bg_up clears
            // their background images.
            this.BackgroundImage = bg_up;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            
            setAllChildBg(this, bg_up);

            // Every image relay is detached from the panel and, with isRemove true, from all
            // descendants before re-adding. This stops repeated setBg calls from stacking
            // handlers, and states left out of this call stop reacting.
            this.MouseUp -= ctl_bg_MouseUp;
            this.MouseDown -= ctl_bg_MouseDown;
            this.MouseEnter -= ctl_bg_MouseEnter;
            this.MouseLeave -= ctl_bg_MouseLeave;

            setAllChild_bgMouseUp(this, true);
            setAllChild_bgMouseDown(this, true);
            setAllChild_bgMouseEnter(this, true);
            setAllChild_bgMouseLeave(this, true);

            // The up image is kept only when there is another state to return from. For example,
            // setBg(a, b) shows b while the mouse is held down and a again on release.
            if (null != bg_down || null != bg_cover)
            {
                _bg_up = bg_up;
                this.MouseUp += ctl_bg_MouseUp;
                setAllChild_bgMouseUp(this);
            }
            if (null != bg_down)
            {
                _bg_down = bg_down;
                this.MouseDown += ctl_bg_MouseDown;
                setAllChild_bgMouseDown(this);
            }

            // The cover image shows on MouseEnter and is replaced by _bg_up on MouseLeave. For
            // example, setBg(a, null, c) shows c on hover and a after leaving.
            if (null != bg_cover)
            {
                _bg_cover = bg_cover;
                this.MouseEnter += ctl_bg_MouseEnter;
                this.MouseLeave += ctl_bg_MouseLeave;
                setAllChild_bgMouseEnter(this);
                setAllChild_bgMouseLeave(this);
            }
        }

        /// <summary>
        /// Attaching form: ignores parent and always walks from this panel with isRemove false.
        /// </summary>
        private void setAllChild_bgMouseUp(Control parent)
        {
            setAllChild_bgMouseUp(this, false);
        }
        /// <summary>
        /// Adds or removes ctl_bg_MouseUp on every descendant of parent, depth first; the caller
        /// handles parent itself.
        /// </summary>
        private void setAllChild_bgMouseUp(Control parent, bool isRemove)
        {
            foreach (Control item in parent.Controls)
            {
                if (isRemove)
                {
                    item.MouseUp -= ctl_bg_MouseUp;
                }
                else
                {
                    item.MouseUp += ctl_bg_MouseUp;
                }
                if (0 < item.Controls.Count)
                {
                    setAllChild_bgMouseUp(item, isRemove);
                }
            }
        }

        private void setAllChild_bgMouseDown(Control parent)
        {
            setAllChild_bgMouseDown(this, false);
        }
        /// <summary>
        /// Same walk as the MouseUp form, applied to MouseDown; the MouseEnter and MouseLeave walks
        /// below follow the same shape.
        /// </summary>
        private void setAllChild_bgMouseDown(Control parent, bool isRemove)
        {
            foreach (Control item in parent.Controls)
            {
                if (isRemove)
                {
                    item.MouseDown -= ctl_bg_MouseDown;
                }
                else
                {
                    item.MouseDown += ctl_bg_MouseDown;
                }
                if (0 < item.Controls.Count)
                {
                    setAllChild_bgMouseDown(item, isRemove);
                }
            }
        }

        private void setAllChild_bgMouseEnter(Control parent)
        {
            setAllChild_bgMouseEnter(this, false);
        }
        private void setAllChild_bgMouseEnter(Control parent, bool isRemove)
        {
            foreach (Control item in parent.Controls)
            {
                if (isRemove)
                {
                    item.MouseEnter -= ctl_bg_MouseEnter;
                }
                else
                {
                    item.MouseEnter += ctl_bg_MouseEnter;
                }
                if (0 < item.Controls.Count)
                {
                    setAllChild_bgMouseEnter(item, isRemove);
                }
            }
        }

        private void setAllChild_bgMouseLeave(Control parent)
        {
            setAllChild_bgMouseLeave(this, false);
        }
        private void setAllChild_bgMouseLeave(Control parent, bool isRemove)
        {
            foreach (Control item in parent.Controls)
            {
                if (isRemove)
                {
                    item.MouseLeave -= ctl_bg_MouseLeave;
                }
                else
                {
                    item.MouseLeave += ctl_bg_MouseLeave;
                }
                if (0 < item.Controls.Count)
                {
                    setAllChild_bgMouseLeave(item, isRemove);
                }
            }
        }

        /// <summary>
        /// A MouseUp on the panel or on any descendant repaints the whole tree, not only the
        /// control that was released.
        /// </summary>
        private void ctl_bg_MouseUp(object sender, MouseEventArgs e)
        {
            if (null != _bg_up)
            {
                setAllChildBg(this, _bg_up);
            }
        }

        private void ctl_bg_MouseDown(object sender, MouseEventArgs e)
        {
            if (null != _bg_down)
            {
                setAllChildBg(this, _bg_down);
            }
        }

        /// <summary>
        /// Leaving a child for its parent also raises MouseLeave, so the up image returns only once
        /// commonFunction.isMouseInControl(this) returns false; until then the cover image stays.
        /// </summary>
        private void ctl_bg_MouseLeave(object sender, EventArgs e)
        {
            if (null != _bg_up)
            {
                if (commonFunction.isMouseInControl(this))
                {
                }
                else
                {
                    setAllChildBg(this, _bg_up);
                }
            }
        }

        private void ctl_bg_MouseEnter(object sender, EventArgs e)
        {
            if (null != _bg_cover)
            {
                setAllChildBg(this, _bg_cover);
            }
        }

        /// <summary>
        /// Unlike the hook walks, this recursion includes parent itself, then every nested control,
        /// each with Stretch layout.
        /// </summary>
        private void setAllChildBg(Control parent, Image bg)
        {
            parent.BackgroundImage = bg;
            parent.BackgroundImageLayout = ImageLayout.Stretch;

            foreach (Control item in parent.Controls)
            {
                setAllChildBg(item, bg);
            }
        }

        //设置背景颜色
        public void setBgColor(Color bgcolor)
        {
            // Color.Empty for down and cover means no state relays are attached, leaving a fixed
            // color.
            setBgColor(bgcolor, Color.Empty, Color.Empty);
        }

        public void setBgColor(Color bgcolor_up, Color bgcolor_down)
        {
            setBgColor(bgcolor_up, bgcolor_down, Color.Empty);
        }

        public void setBgColor(Color bgcolor_up, Color bgcolor_down, Color bgcolor_cover)
        {
            // Same scheme as the three-image setBg, with BackColor in place of the image and
            // Color.Empty in place of null.
            this.BackColor = bgcolor_up;
            setAllChildBgcolor(this, bgcolor_up);

            this.MouseUp -= ctl_bgcolor_MouseUp;
            this.MouseDown -= ctl_bgcolor_MouseDown;
            this.MouseEnter -= ctl_bgcolor_MouseEnter;
            this.MouseLeave -= ctl_bgcolor_MouseLeave;

            setAllChild_bgcolorMouseUp(this, true);
            setAllChild_bgcolorMouseDown(this, true);
            setAllChild_bgcolorMouseEnter(this, true);
            setAllChild_bgcolorMouseLeave(this, true);

            // For example, setBgColor(White, Gray) stores White for MouseUp and Gray for
            // MouseDown, and attaches no hover handlers.
            if (Color.Empty != bgcolor_down || Color.Empty != bgcolor_cover)
            {
                _bgcolor_up = bgcolor_up;
                this.MouseUp += ctl_bgcolor_MouseUp;
                setAllChild_bgcolorMouseUp(this);
            }
            if (Color.Empty != bgcolor_down)
            {
                _bgcolor_down = bgcolor_down;
                this.MouseDown += ctl_bgcolor_MouseDown;
                setAllChild_bgcolorMouseDown(this);
            }
            if (Color.Empty != bgcolor_cover)
            {
                _bgcolor_cover = bgcolor_cover;
                this.MouseEnter += ctl_bgcolor_MouseEnter;
                this.MouseLeave += ctl_bgcolor_MouseLeave;
                setAllChild_bgcolorMouseEnter(this);
                setAllChild_bgcolorMouseLeave(this);
            }
        }

        private void setAllChild_bgcolorMouseUp(Control parent)
        {
            setAllChild_bgcolorMouseUp(this, false);
        }
        private void setAllChild_bgcolorMouseUp(Control parent, bool isRemove)
        {
            foreach (Control item in parent.Controls)
            {
                if (isRemove)
                {
                    item.MouseUp -= ctl_bgcolor_MouseUp;
                }
                else
                {
                    item.MouseUp += ctl_bgcolor_MouseUp;
                }
                if (0 < item.Controls.Count)
                {
                    setAllChild_bgcolorMouseUp(item, isRemove);
                }
            }
        }

        private void setAllChild_bgcolorMouseDown(Control parent)
        {
            setAllChild_bgcolorMouseDown(this, false);
        }
        private void setAllChild_bgcolorMouseDown(Control parent, bool isRemove)
        {
            foreach (Control item in parent.Controls)
            {
                if (isRemove)
                {
                    item.MouseDown -= ctl_bgcolor_MouseDown;
                }
                else
                {
                    item.MouseDown += ctl_bgcolor_MouseDown;
                }
                if (0 < item.Controls.Count)
                {
                    setAllChild_bgcolorMouseDown(item, isRemove);
                }
            }
        }

        private void setAllChild_bgcolorMouseEnter(Control parent)
        {
            setAllChild_bgcolorMouseEnter(this, false);
        }
        private void setAllChild_bgcolorMouseEnter(Control parent, bool isRemove)
        {
            foreach (Control item in parent.Controls)
            {
                if (isRemove)
                {
                    item.MouseEnter -= ctl_bgcolor_MouseEnter;
                }
                else
                {
                    item.MouseEnter += ctl_bgcolor_MouseEnter;
                }
                if (0 < item.Controls.Count)
                {
                    setAllChild_bgcolorMouseEnter(item, isRemove);
                }
            }
        }

        private void setAllChild_bgcolorMouseLeave(Control parent)
        {
            setAllChild_bgcolorMouseLeave(this, false);
        }
        private void setAllChild_bgcolorMouseLeave(Control parent, bool isRemove)
        {
            foreach (Control item in parent.Controls)
            {
                if (isRemove)
                {
                    item.MouseLeave -= ctl_bgcolor_MouseLeave;
                }
                else
                {
                    item.MouseLeave += ctl_bgcolor_MouseLeave;
                }
                if (0 < item.Controls.Count)
                {
                    setAllChild_bgcolorMouseLeave(item, isRemove);
                }
            }
        }

        private void ctl_bgcolor_MouseUp(object sender, MouseEventArgs e)
        {
            // The Color.Empty checks here mirror the null checks in the image relays.
            if (Color.Empty != _bgcolor_up)
            {
                setAllChildBgcolor(this, _bgcolor_up);
            }
        }

        private void ctl_bgcolor_MouseDown(object sender, MouseEventArgs e)
        {
            if (Color.Empty != _bgcolor_down)
            {
                setAllChildBgcolor(this, _bgcolor_down);
            }
        }

        private void ctl_bgcolor_MouseLeave(object sender, EventArgs e)
        {
            if (Color.Empty != _bgcolor_up)
            {
                // Same leave rule as ctl_bg_MouseLeave: the up color returns only when
                // isMouseInControl(this) is false.
                if (commonFunction.isMouseInControl(this))
                {
                }
                else
                {
                    setAllChildBgcolor(this, _bgcolor_up);

                }
            }
        }

        private void ctl_bgcolor_MouseEnter(object sender, EventArgs e)
        {
            if (Color.Empty != _bgcolor_cover)
            {
                setAllChildBgcolor(this, _bgcolor_cover);
            }
        }

        /// <summary>
        /// Overwrites BackColor on parent and every descendant, including children that had their
        /// own colour set.
        /// </summary>
        private void setAllChildBgcolor(Control parent, Color bgcolor)
        {
            parent.BackColor = bgcolor;

            foreach (Control item in parent.Controls)
            {
                setAllChildBgcolor(item, bgcolor);
            }
        }
    }
}
