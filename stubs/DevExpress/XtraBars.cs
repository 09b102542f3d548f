// DevExpress replacement: a small working stand-in for the DevExpress bars the module uses. The bars
// show as a Windows Forms ToolStrip on their dock control and popup menus as a ContextMenuStrip.
// Written from the module's calls; not DevExpress code.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    /// <summary>
    /// This stub has only Always and Never. The DevExpress BarItemVisibility also has
    /// OnlyInCustomizing and OnlyInRuntime.
    /// </summary>
    public enum BarItemVisibility { Always, Never }
    public enum BarItemPaintStyle { Standard, CaptionGlyph }
    public enum BarDockStyle { None, Left, Top, Right, Bottom }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item) { Item = item; }

        public BarItem Item { get; }
    }

    public class BarItem : Component
    {
        string caption;
        bool enabled = true;
        int imageIndex = -1;
        BarItemVisibility visibility;

        internal event EventHandler Changed;
        public event ItemClickEventHandler ItemClick;

        public int Id { get; set; }
        public string Name { get; set; }
        public BarItemPaintStyle PaintStyle { get; set; }
        public bool CausesValidation { get; set; }

        public string Caption { get { return caption; } set { caption = value; OnChanged(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; OnChanged(); } }
        public int ImageIndex { get { return imageIndex; } set { imageIndex = value; OnChanged(); } }
        public BarItemVisibility Visibility { get { return visibility; } set { visibility = value; OnChanged(); } }

        void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }

        internal void OnItemClick() { ItemClick?.Invoke(this, new ItemClickEventArgs(this)); }

        /// <summary>Shows this item as a tool strip item that follows its caption, image, state and clicks.</summary>
        internal T Show<T>(T view, Func<ImageList> images) where T : ToolStripItem
        {
            EventHandler update = delegate
            {
                view.Text = Caption;
                view.Enabled = Enabled;
                view.Visible = Visibility != BarItemVisibility.Never;
                var list = images();
                view.Image = list != null && ImageIndex >= 0 && ImageIndex < list.Images.Count ? list.Images[ImageIndex] : null;
            };
            update(this, EventArgs.Empty);
            Changed += update;
            view.Disposed += delegate { Changed -= update; };
            view.Click += delegate { OnItemClick(); };
            return view;
        }
    }

    public class BarButtonItem : BarItem
    {
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false) { }

        public LinkPersistInfo(BarItem item, bool beginGroup)
        {
            Item = item;
            BeginGroup = beginGroup;
        }

        public BarItem Item { get; }
        public bool BeginGroup { get; }
    }

    public class OptionsBar
    {
        public bool AllowQuickCustomization { get; set; }
        public bool DrawDragBorder { get; set; }
        public bool UseWholeRow { get; set; }
    }

    public class Bar
    {
        public string BarName { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; }
        public List<LinkPersistInfo> LinksPersistInfo { get; } = new List<LinkPersistInfo>();
        public OptionsBar OptionsBar { get; } = new OptionsBar();
        public string Text { get; set; }
    }

    /// <summary>
    /// This stub's dock control is an empty Panel that EndInit fills with a ToolStrip per bar. In
    /// DevExpress the BarDockControl lays out and draws its docked bars itself.
    /// </summary>
    public class BarDockControl : Panel
    {
    }

    /// <summary>Shows its bars as tool strips on the form's dock controls and opens popup menus on a right click.</summary>
    public class BarManager : Component, ISupportInitialize
    {
        ImageList images;

        public BarManager() { }

        public BarManager(IContainer container) { container.Add(this); }

        public List<Bar> Bars { get; } = new List<Bar>();
        public List<BarDockControl> DockControls { get; } = new List<BarDockControl>();
        /// <summary>
        /// The stub stores Form but never reads it. In DevExpress the BarManager uses it as the
        /// form that hosts its bars.
        /// </summary>
        public Control Form { get; set; }
        public List<BarItem> Items { get; } = new List<BarItem>();
        public int MaxItemId { get; set; }

        public ImageList Images
        {
            get { return images; }
            set
            {
                images = value;
                // Captions, images and states are re-read by each shown item.
                Items.ForEach(i => i.ImageIndex = i.ImageIndex);
            }
        }

        public void SetPopupContextMenu(Control control, PopupMenu popup)
        {
            control.MouseUp += (s, e) =>
            {
                if (e.Button == MouseButtons.Right) popup.ShowPopup(control.PointToScreen(e.Location));
            };
        }

        // The bars are built once the Designer has set them up, in EndInit.
        void ISupportInitialize.BeginInit() { }

        public void EndInit()
        {
            foreach (var bar in Bars)
            {
                var dock = DockControls.FirstOrDefault(d => d.Dock.ToString() == bar.DockStyle.ToString());
                if (dock == null) continue;
                var strip = new ToolStrip { Dock = DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden, Text = bar.Text, ImageScalingSize = new Size(16, 16) };
                foreach (var link in bar.LinksPersistInfo)
                {
                    if (link.BeginGroup) strip.Items.Add(new ToolStripSeparator());
                    strip.Items.Add(link.Item.Show(new ToolStripButton { DisplayStyle = ToolStripItemDisplayStyle.ImageAndText }, () => Images));
                }
                dock.Controls.Add(strip);
            }
        }
    }

    public class PopupMenu : Component, ISupportInitialize
    {
        public PopupMenu() { }

        public PopupMenu(IContainer container) { container.Add(this); }

        public List<LinkPersistInfo> LinksPersistInfo { get; } = new List<LinkPersistInfo>();
        public BarManager Manager { get; set; }
        public string Name { get; set; }

        public event CancelEventHandler BeforePopup;
        public event EventHandler Popup;

        /// <summary>Raises BeforePopup (which may cancel) and Popup, then shows the visible items at the screen point.</summary>
        public void ShowPopup(Point screenPoint)
        {
            var args = new CancelEventArgs();
            BeforePopup?.Invoke(this, args);
            if (args.Cancel) return;
            Popup?.Invoke(this, EventArgs.Empty);
            var menu = new ContextMenuStrip();
            foreach (var link in LinksPersistInfo.Where(l => l.Item.Visibility != BarItemVisibility.Never))
            {
                if (link.BeginGroup && menu.Items.Count > 0) menu.Items.Add(new ToolStripSeparator());
                menu.Items.Add(link.Item.Show(new ToolStripMenuItem(), () => Manager == null ? null : Manager.Images));
            }
            if (menu.Items.Count > 0) menu.Show(screenPoint);
        }

        // Nothing to defer: the menu is built each time it opens.
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
