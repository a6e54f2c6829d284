// Part of the stand-in for the DockPanelSuite.ThemeVS2015 package (not served by NuGet): the
// controls its factories build (tab strip, caption, hidden auto-hide strip, dock window,
// splitter, drop targets, drag outline), drawn with the theme's colour palette.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace WeifenLuo.WinFormsUI.ThemeVS2015
{
    /// <summary>Tab strip of a pane: document tabs on top with a close glyph, tool window tabs below.</summary>
    internal class VS2015DockPaneStrip : DockPaneStripBase
    {
        const int TextPad = 8, GlyphSize = 14, MaxTabWidth = 260;
        int _firstTab, _closeDown = -1, _hover = -1;

        public VS2015DockPaneStrip(DockPane pane) : base(pane)
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        DockPanelColorPalette Palette => DockPane.DockPanel.Theme.ColorPalette;

        bool IsDocument => Appearance == DockPane.AppearanceStyle.Document;

        protected override int MeasureHeight() => Font.Height + (IsDocument ? 10 : 8);

        int TabWidth(int index)
        {
            int w = TextRenderer.MeasureText(Tabs[index].Content.DockHandler.TabText ?? "", Font).Width + 2 * TextPad;
            return Math.Min(MaxTabWidth, IsDocument ? w + GlyphSize : w);
        }

        /// <summary>Tab rectangles; document tabs before the first shown one stay empty.</summary>
        Rectangle[] LayoutTabs()
        {
            var rects = new Rectangle[Tabs.Count];
            if (Tabs.Count == 0)
                return rects;
            _firstTab = Math.Max(0, Math.Min(_firstTab, Tabs.Count - 1));
            if (IsDocument)
            {
                for (int i = _firstTab, x = 0; i < Tabs.Count; i++)
                {
                    int w = TabWidth(i);
                    rects[i] = new Rectangle(x, 0, w, Height - 2);
                    x += w + 1;
                }
            }
            else
            {
                int total = 0;
                for (int i = 0; i < Tabs.Count; i++)
                    total += TabWidth(i);
                float scale = total > Width ? Width / (float)total : 1f;
                for (int i = 0, x = 0; i < Tabs.Count; i++)
                {
                    int w = (int)(TabWidth(i) * scale);
                    rects[i] = new Rectangle(x, 1, w, Height - 1);
                    x += w;
                }
            }
            return rects;
        }

        static Rectangle GlyphRect(Rectangle tab)
            => new Rectangle(tab.Right - GlyphSize - 4, tab.Y + (tab.Height - GlyphSize) / 2, GlyphSize, GlyphSize);

        bool ShowsClose(int index)
            => IsDocument && (Tabs[index].Content == DockPane.ActiveContent || index == _hover)
               && Tabs[index].Content.DockHandler.CloseButtonVisible;

        protected override int HitTest(Point point)
        {
            var rects = LayoutTabs();
            for (int i = 0; i < rects.Length; i++)
                if (rects[i].Contains(point))
                    return i;
            return -1;
        }

        protected override Rectangle GetTabBounds(Tab tab)
        {
            int index = Tabs.IndexOf(tab);
            return index < 0 ? Rectangle.Empty : LayoutTabs()[index];
        }

        /// <summary>
        /// Only document tabs scroll here: the first shown tab moves back to the wanted one or
        /// forward until its right edge fits. The library's strip also gives a window-list button
        /// to reach tabs cut off at the right, which this strip lacks, so those tabs show only once
        /// they are made active.
        /// </summary>
        protected override void EnsureTabVisible(IDockContent content)
        {
            int index = Tabs.IndexOf(content);
            if (!IsDocument || index < 0)
                return;
            if (index < _firstTab)
                _firstTab = index;
            while (_firstTab < index && LayoutTabs()[index].Right > Width)
                _firstTab++;
            Invalidate();
        }

        public override GraphicsPath GetOutline(int index)
        {
            var path = new GraphicsPath();
            var tab = RectangleToScreen(LayoutTabs()[index]);
            var pane = DockPane.RectangleToScreen(DockPane.DisplayingRectangle);
            path.AddRectangle(tab);
            path.AddRectangle(Rectangle.FromLTRB(pane.Left, IsDocument ? tab.Bottom : pane.Top, pane.Right, IsDocument ? pane.Bottom : tab.Top));
            return path;
        }

        protected override void OnRefreshChanges()
        {
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            var p = Palette;
            var g = e.Graphics;
            g.Clear(IsDocument ? p.MainWindowActive.Background : p.ToolWindowTabUnselected.Background);
            var rects = LayoutTabs();
            // On Mono DockPanelSuite never marks a pane activated, so the document pane in front is shown active.
            bool active = IsDocument ? DockPane.IsActiveDocumentPane : DockPane.IsActivated;
            Color line = IsDocument ? (active ? p.TabSelectedActive.Background : p.TabSelectedInactive.Background) : p.ToolWindowBorder;
            for (int i = 0; i < rects.Length; i++)
            {
                if (rects[i].IsEmpty)
                    continue;
                bool selected = Tabs[i].Content == DockPane.ActiveContent;
                Color back, text;
                if (IsDocument)
                {
                    var tab = selected ? (active ? p.TabSelectedActive : p.TabSelectedInactive) : (i == _hover ? p.TabUnselectedHovered : null);
                    back = tab?.Background ?? p.TabUnselected.Background;
                    text = tab?.Text ?? p.TabUnselected.Text;
                }
                else
                {
                    var tab = selected ? (active ? p.ToolWindowTabSelectedActive : p.ToolWindowTabSelectedInactive) : (i == _hover ? p.ToolWindowTabUnselectedHovered : null);
                    back = tab?.Background ?? p.ToolWindowTabUnselected.Background;
                    text = tab?.Text ?? p.ToolWindowTabUnselected.Text;
                }
                using (var brush = new SolidBrush(back))
                    g.FillRectangle(brush, rects[i]);
                var textRect = new Rectangle(rects[i].X + TextPad, rects[i].Y, rects[i].Width - 2 * TextPad - (IsDocument ? GlyphSize : 0), rects[i].Height);
                TextRenderer.DrawText(g, Tabs[i].Content.DockHandler.TabText, Font, textRect, text,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix);
                if (ShowsClose(i))
                    VS2015Glyphs.DrawClose(g, GlyphRect(rects[i]), text);
            }
            using (var pen = new Pen(line, 2))
            {
                int y = IsDocument ? Height - 1 : 0;
                g.DrawLine(pen, 0, y, Width, y);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            int index = HitTest(e.Location);
            _closeDown = e.Button == MouseButtons.Left && index >= 0 && ShowsClose(index)
                && GlyphRect(LayoutTabs()[index]).Contains(e.Location) ? index : -1;
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            int index = HitTest(e.Location);
            if (index >= 0 && index == _closeDown && GlyphRect(LayoutTabs()[index]).Contains(e.Location)
                && Tabs[index].Content.DockHandler.CloseButton)
                TryCloseTab(index);
            _closeDown = -1;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            int index = HitTest(e.Location);
            if (index != _hover)
            {
                _hover = index;
                Invalidate();
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            _hover = -1;
            Invalidate();
            base.OnMouseLeave(e);
        }
    }

    /// <summary>Caption of a tool window pane: its title and a close button.</summary>
    internal class VS2015DockPaneCaption : DockPaneCaptionBase
    {
        readonly VS2015GlyphButton _close = new VS2015GlyphButton();

        /// <summary>
        /// The library's VS2015 caption also carries auto-hide and options buttons, while this
        /// caption builds only the close button, so a pane cannot be pinned or unpinned from its
        /// title bar here.
        /// </summary>
        public VS2015DockPaneCaption(DockPane pane) : base(pane)
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            _close.Click += (s, e) => DockPane.CloseActiveContent();
            Controls.Add(_close);
        }

        ToolWindowCaptionPalette Palette => DockPane.IsActivated
            ? DockPane.DockPanel.Theme.ColorPalette.ToolWindowCaptionActive
            : DockPane.DockPanel.Theme.ColorPalette.ToolWindowCaptionInactive;

        protected override int MeasureHeight() => Font.Height + 8;

        protected override void OnLayout(LayoutEventArgs levent)
        {
            int size = Math.Max(8, Height - 6);
            _close.Bounds = new Rectangle(Width - size - 4, (Height - size) / 2, size, size);
            base.OnLayout(levent);
        }

        protected override void OnRefreshChanges()
        {
            var handler = DockPane.ActiveContent?.DockHandler;
            var p = DockPane.DockPanel.Theme.ColorPalette;
            _close.Visible = handler != null && handler.CloseButtonVisible;
            _close.Enabled = handler != null && handler.CloseButton;
            _close.SetColors(Palette.Button, DockPane.IsActivated ? p.ToolWindowCaptionButtonActiveHovered : p.ToolWindowCaptionButtonInactiveHovered,
                p.ToolWindowCaptionButtonPressed);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            var p = Palette;
            e.Graphics.Clear(p.Background);
            int right = _close.Visible ? _close.Left - 2 : Width - 2;
            TextRenderer.DrawText(e.Graphics, DockPane.CaptionText, Font, new Rectangle(4, 0, Math.Max(0, right - 4), Height), p.Text,
                TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix);
        }
    }

    /// <summary>Flat button that shows a close glyph, lit on hover and press.</summary>
    internal class VS2015GlyphButton : InertButtonBase
    {
        Bitmap _image, _hover, _press;

        public VS2015GlyphButton()
        {
            SetColors(Color.White, null, null);
        }

        public override Bitmap Image => _image;

        public override Bitmap HoverImage => _hover;

        public override Bitmap PressImage => _press;

        /// <summary>Redraws the glyph images: the plain one in <paramref name="glyph"/>, the others on their palettes.</summary>
        public void SetColors(Color glyph, HoveredButtonPalette hover, HoveredButtonPalette press)
        {
            ForeColor = glyph;
            _image?.Dispose();
            _hover?.Dispose();
            _press?.Dispose();
            _image = VS2015Glyphs.CloseBitmap(Color.Transparent, glyph);
            _hover = hover == null ? null : VS2015Glyphs.CloseBitmap(hover.Background, hover.Glyph);
            _press = press == null ? null : VS2015Glyphs.CloseBitmap(press.Background, press.Glyph);
            Invalidate();
        }
    }

    /// <summary>
    /// Toolbar renderer of the theme. The status strip is filled with the palette's status bar
    /// colour here, so a change of MainWindowStatusBarDefault.Background shows at the next paint
    /// (Mono's professional renderer does not read the status strip colours of the colour table).
    /// </summary>
    internal class VS2015ToolStripRenderer : VisualStudioToolStripRenderer
    {
        readonly DockPanelColorPalette _palette;

        public VS2015ToolStripRenderer(DockPanelColorPalette palette) : base(palette)
        {
            _palette = palette;
        }

        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            if (!(e.ToolStrip is StatusStrip))
            {
                base.OnRenderToolStripBackground(e);
                return;
            }
            using (var brush = new SolidBrush(_palette.MainWindowStatusBarDefault.Background))
                e.Graphics.FillRectangle(brush, e.AffectedBounds);
        }
    }

    /// <summary>Drawing of the small glyphs.</summary>
    internal static class VS2015Glyphs
    {
        public static void DrawClose(Graphics g, Rectangle r, Color color)
        {
            using (var pen = new Pen(color, 1.6f))
            {
                r.Inflate(-r.Width / 4, -r.Height / 4);
                g.DrawLine(pen, r.Left, r.Top, r.Right, r.Bottom);
                g.DrawLine(pen, r.Left, r.Bottom, r.Right, r.Top);
            }
        }

        public static Bitmap CloseBitmap(Color background, Color glyph)
        {
            var bitmap = new Bitmap(16, 16);
            using (var g = Graphics.FromImage(bitmap))
            {
                g.Clear(background);
                DrawClose(g, new Rectangle(0, 0, 15, 15), glyph);
            }
            return bitmap;
        }
    }

    /// <summary>
    /// Auto-hide strip that never shows: DockPanel sizes it over its whole client area and clips
    /// it with a Region, which Mono ignores, so a visible strip would hide the docked windows.
    /// </summary>
    internal class VS2015AutoHideStrip : AutoHideStripBase
    {
        public VS2015AutoHideStrip(DockPanel panel) : base(panel)
        {
            Visible = false;
        }

        /// <summary>
        /// Any attempt to show the strip is turned back to hidden, and hit test and tab bounds
        /// below find no tab. So auto-hidden content gets no tab to slide it out, unlike the
        /// library's strip, which draws one along the panel edge.
        /// </summary>
        protected override void SetVisibleCore(bool value) => base.SetVisibleCore(false);

        protected override int MeasureHeight() => 0;

        protected override IDockContent HitTest(Point point) => null;

        protected override Rectangle GetTabBounds(Tab tab) => Rectangle.Empty;
    }

    /// <summary>Dock window (left, right, top, bottom or document area) in the theme's background.</summary>
    internal class VS2015DockWindow : DockWindow
    {
        public VS2015DockWindow(DockPanel dockPanel, DockState dockState) : base(dockPanel, dockState)
        {
            BackColor = dockPanel.Theme.ColorPalette.MainWindowActive.Background;
        }
    }

    /// <summary>Splitter between a dock window and the rest of the panel; dragging it resizes the window.</summary>
    internal class VS2015WindowSplitter : SplitterBase
    {
        readonly ISplitterHost _host;

        public VS2015WindowSplitter(ISplitterHost host)
        {
            _host = host;
            BackColor = host.DockPanel.Theme.ColorPalette.MainWindowActive.Background;
        }

        protected override int SplitterSize => _host.IsDockWindow
            ? _host.DockPanel.Theme.Measures.SplitterSize
            : _host.DockPanel.Theme.Measures.AutoHideSplitterSize;

        protected override void StartDrag()
        {
            _host.DockPanel.BeginDrag(_host, _host.DragControl.RectangleToScreen(Bounds));
        }
    }

    /// <summary>
    /// Drag outline. DockPanelSuite turns end-user docking off on Mono (AllowEndUserDocking can
    /// only be false there), so no window is ever dragged and nothing is outlined.
    /// </summary>
    internal class VS2015DockOutline : DockOutlineBase
    {
        protected override void OnShow()
        {
        }

        protected override void OnClose()
        {
        }
    }

    /// <summary>
    /// Drop target of a window drag: a panel edge button (<c>style</c> is that edge) or the pane
    /// diamond (<c>style</c> None; its thirds are the edges, the middle is Fill). Like the outline,
    /// it is shown only where end-user docking is on, which Mono never allows.
    /// </summary>
    internal class VS2015DropTarget : Control, DockPanel.IPaneIndicator, DockPanel.IPanelIndicator
    {
        readonly DockStyle _style;

        public VS2015DropTarget(DockStyle style, ThemeBase theme)
        {
            _style = style;
            Size = style == DockStyle.None ? new Size(96, 96) : new Size(32, 32);
            BackColor = theme.ColorPalette.DockTarget.ButtonBackground;
        }

        public DockStyle Status { get; set; }

        public GraphicsPath DisplayingGraphicsPath
        {
            get
            {
                var path = new GraphicsPath();
                path.AddRectangle(ClientRectangle);
                return path;
            }
        }

        public DockStyle HitTest(Point pt)
        {
            var local = PointToClient(pt);
            if (!Visible || !ClientRectangle.Contains(local))
                return DockStyle.None;
            if (_style != DockStyle.None)
                return _style;
            int column = local.X * 3 / Width, row = local.Y * 3 / Height;
            return row == 0 ? DockStyle.Top : row == 2 ? DockStyle.Bottom
                : column == 0 ? DockStyle.Left : column == 2 ? DockStyle.Right : DockStyle.Fill;
        }
    }
}
