// Stand-in for the third-party control suite's toolbars and menus (namespace
// Infragistics.Win.UltraWinToolbars): the manager keeps the designer's tools and toolbars and, from
// EndInit on, shows them as a MenuStrip and ToolStrips in its container's top dock area, built again
// on every change of tools or toolbars.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    /// <summary>
    /// Root tools live in the manager's Tools, while toolbars and popups hold instances made by
    /// AddTool. Instances share the root's SharedProps by key, so a change of caption, Enabled or
    /// Visible shows on every instance through RefreshItems. Any Add, and any change of
    /// DockWithinContainer, calls Rebuild, which acts only after EndInit and outside BeginInit.
    /// Rebuild detaches hosted controls, defers disposing the old strips and regroups toolbars into
    /// rows by DockedRow and DockedColumn, after which LayoutRows sizes each strip from its items.
    /// Clicks reach ToolClick through PerformClick with the clicked instance.
    /// </summary>
    public enum DockedPosition
    {
        Top,
        Bottom,
        Left,
        Right
    }

    public enum DropDownArrowStyle
    {
        Default,
        Standard,
        Segmented
    }

    public enum StateButtonMenuDisplayStyle
    {
        DisplayCheckmark,
        DisplayToolImage
    }

    public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);

    public class ToolClickEventArgs : EventArgs
    {
        public ToolClickEventArgs(ToolBase tool)
        {
            Tool = tool;
        }

        public ToolBase Tool { get; }
    }

    public class ToolAppearances
    {
        public Appearance Appearance { get; set; }
    }

    public class ToolInstanceProps
    {
        public bool IsFirstInGroup { get; set; }
    }

    // What every instance of a key shares; Caption, Enabled and Visible show at once.
    public class SharedToolProps
    {
        private readonly ToolBase owner;
        private string caption;
        private bool enabled = true;
        private bool visible = true;

        internal SharedToolProps(ToolBase owner)
        {
            this.owner = owner;
        }

        public string Caption
        {
            get { return caption; }
            set { caption = value; owner.Manager?.RefreshItems(); }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; owner.Manager?.RefreshItems(); }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; owner.Manager?.RefreshItems(); }
        }

        public Shortcut Shortcut { get; set; }
        public ToolAppearances AppearancesLarge { get; } = new ToolAppearances();
        public ToolAppearances AppearancesSmall { get; } = new ToolAppearances();
    }

    public abstract class ToolBase
    {
        private readonly SharedToolProps ownProps;

        protected ToolBase(string key)
        {
            Key = key;
            ownProps = new SharedToolProps(this);
        }

        public string Key { get; }
        public ToolInstanceProps InstanceProps { get; } = new ToolInstanceProps();
        public string ForceApplyResources { get; set; }

        // Those of the manager's tool of this key when there is one, else this tool's own.
        public SharedToolProps SharedProps
        {
            get
            {
                ToolBase root = Root;
                return root != null && root != this ? root.ownProps : ownProps;
            }
        }

        public SharedToolProps SharedPropsInternal => SharedProps;

        internal ToolsCollection Collection { get; set; }
        internal UltraToolbarsManager Manager => Collection?.Manager;
        internal ToolBase Root => Manager?.Tools[Key];
        internal string Caption => SharedProps.Caption ?? ownProps.Caption;

        // As a user's click: raises the manager's ToolClick with this tool.
        public void PerformClick()
        {
            Manager?.RaiseToolClick(this);
        }

        internal abstract ToolBase CreateInstance();
    }

    public class ButtonTool : ToolBase
    {
        public ButtonTool(string key) : base(key)
        {
        }

        internal override ToolBase CreateInstance()
        {
            return new ButtonTool(Key);
        }
    }

    // The real client's CustomizeTool: shown as a plain item.
    public class StateButtonTool : ToolBase
    {
        /// <summary>
        /// The groupName argument is dropped and no checked state is kept, whereas an Infragistics
        /// StateButtonTool toggles its Checked state and, within an option set, unchecks the
        /// others.
        /// </summary>
        public StateButtonTool(string key, string groupName) : base(key)
        {
        }

        public StateButtonMenuDisplayStyle MenuDisplayStyle { get; set; }

        internal override ToolBase CreateInstance()
        {
            return new StateButtonTool(Key, null);
        }
    }

    public class PopupMenuTool : ToolBase
    {
        public PopupMenuTool(string key) : base(key)
        {
            Tools = new ToolsCollection(() => Manager);
        }

        public ToolsCollection Tools { get; }
        public DropDownArrowStyle DropDownArrowStyle { get; set; }

        internal override ToolBase CreateInstance()
        {
            return new PopupMenuTool(Key) { DropDownArrowStyle = DropDownArrowStyle };
        }
    }

    public class ControlContainerTool : ToolBase
    {
        private Control control;

        public ControlContainerTool(string key) : base(key)
        {
        }

        public string ControlName { get; set; }

        // The control named ControlName under the manager's container (kept, as once hosted it is
        // no longer there).
        public Control Control
        {
            get
            {
                string name = ControlName ?? (Root as ControlContainerTool)?.ControlName;
                Control container = Manager?.DockWithinContainer;
                if (control == null && !string.IsNullOrEmpty(name) && container != null)
                {
                    control = container.Controls.Find(name, true).FirstOrDefault();
                }
                return control;
            }
        }

        internal override ToolBase CreateInstance()
        {
            return new ControlContainerTool(Key) { ControlName = ControlName };
        }
    }

    // The manager's tools (the root ones), or those of a toolbar or a popup menu.
    public class ToolsCollection : KeyedItems<ToolBase>
    {
        private readonly Func<UltraToolbarsManager> manager;
        private readonly bool root;

        internal ToolsCollection(Func<UltraToolbarsManager> manager, bool root = false) : base(t => t.Key)
        {
            this.manager = manager;
            this.root = root;
        }

        internal UltraToolbarsManager Manager => manager();

        public override ToolBase Add(ToolBase tool)
        {
            if (root && Exists(tool.Key))
            {
                throw new ArgumentException("A tool with key '" + tool.Key + "' already exists.");
            }
            tool.Collection = this;
            base.Add(tool);
            Manager?.Rebuild();
            return tool;
        }

        // Adds an instance of the manager's tool of that key.
        public ToolBase AddTool(string key)
        {
            ToolBase rootTool = Manager?.Tools[key];
            if (rootTool == null)
            {
                throw new ArgumentException("The manager has no tool with key '" + key + "'.");
            }
            return Add(rootTool.CreateInstance());
        }
    }

    public class UltraToolbar
    {
        public UltraToolbar(string key)
        {
            Key = key;
            Tools = new ToolsCollection(() => Manager);
        }

        public string Key { get; }
        public string Text { get; set; }
        public int DockedColumn { get; set; }
        public int DockedRow { get; set; }
        public Size FloatingSize { get; set; }
        public ToolsCollection Tools { get; }

        // The designers' name for Tools.
        public ToolsCollection NonInheritedTools => Tools;

        internal UltraToolbarsManager Manager { get; set; }
    }

    public class ToolbarsCollection : KeyedItems<UltraToolbar>
    {
        private readonly UltraToolbarsManager manager;

        internal ToolbarsCollection(UltraToolbarsManager manager) : base(t => t.Key)
        {
            this.manager = manager;
        }

        public override UltraToolbar Add(UltraToolbar toolbar)
        {
            toolbar.Manager = manager;
            base.Add(toolbar);
            manager.Rebuild();
            return toolbar;
        }
    }

    public class UltraToolbarsDockArea : Control
    {
        private DockedPosition position;

        public UltraToolbarsDockArea()
        {
            Dock = DockStyle.Top;
        }

        public DockedPosition DockedPosition
        {
            get { return position; }
            set
            {
                position = value;
                Dock = value == DockedPosition.Bottom ? DockStyle.Bottom : value == DockedPosition.Left
                    ? DockStyle.Left : value == DockedPosition.Right ? DockStyle.Right : DockStyle.Top;
            }
        }

        public UltraToolbarsManager ToolbarsManager { get; set; }
    }

    public class UltraToolbarsManager : Component, ISupportInitialize
    {
        private readonly List<KeyValuePair<ToolBase, ToolStripItem>> shown = new List<KeyValuePair<ToolBase, ToolStripItem>>();
        private Control container;
        private UltraToolbarsDockArea area;
        private bool initializing;
        private bool built;

        public UltraToolbarsManager()
        {
            Tools = new ToolsCollection(() => this, true);
            Toolbars = new ToolbarsCollection(this);
        }

        public UltraToolbarsManager(IContainer container) : this()
        {
            container?.Add(this);
        }

        public event ToolClickEventHandler ToolClick;

        // The root tools; toolbars and popups show instances of them.
        public ToolsCollection Tools { get; }
        public ToolbarsCollection Toolbars { get; }
        public Type DockWithinContainerBaseType { get; set; }
        public int DesignerFlags { get; set; }
        public int ShowFullMenusDelay { get; set; }

        public Control DockWithinContainer
        {
            get { return container; }
            set { container = value; Rebuild(); }
        }

        // Between BeginInit and EndInit changes are not shown (also a way to batch run-time changes).
        public void BeginInit()
        {
            initializing = true;
        }

        public void EndInit()
        {
            initializing = false;
            built = true;
            Rebuild();
        }

        protected virtual void OnToolClick(ToolClickEventArgs e)
        {
            ToolClick?.Invoke(this, e);
        }

        internal void RaiseToolClick(ToolBase tool)
        {
            OnToolClick(new ToolClickEventArgs(tool));
        }

        internal void Rebuild()
        {
            if (!built || initializing || container == null)
            {
                return;
            }
            if (area == null || area.IsDisposed)
            {
                area = container.Controls.OfType<UltraToolbarsDockArea>()
                    .FirstOrDefault(a => a.ToolbarsManager == this && a.DockedPosition == DockedPosition.Top);
                if (area == null)
                {
                    area = new UltraToolbarsDockArea { ToolbarsManager = this };
                    container.Controls.Add(area);
                }
            }
            area.SuspendLayout();
            foreach (Control old in area.Controls.Cast<Control>().ToList())
            {
                // The hosted controls belong to the container: take them out first.
                foreach (ToolStrip strip in old.Controls.OfType<ToolStrip>())
                {
                    foreach (ToolStripControlHost host in strip.Items.OfType<ToolStripControlHost>().ToList())
                    {
                        strip.Items.Remove(host);
                        strip.Controls.Remove(host.Control);
                    }
                }
                area.Controls.Remove(old);
                // Not at once: the change may come from a click on one of the old items.
                if (area.IsHandleCreated)
                {
                    area.BeginInvoke((MethodInvoker)old.Dispose);
                }
            }
            shown.Clear();
            foreach (var row in Toolbars.GroupBy(t => t.DockedRow).OrderBy(g => g.Key))
            {
                var panel = new Panel { Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };
                panel.Width = area.ClientSize.Width;
                foreach (UltraToolbar toolbar in row.OrderBy(t => t.DockedColumn))
                {
                    // Infragistics marks the menu bar with the toolbar's IsMainMenuBar; this stub
                    // instead treats a toolbar as the menu bar when every tool on it is a popup.
                    bool menu = toolbar.Tools.Count > 0 && toolbar.Tools.All(t => t is PopupMenuTool);
                    ToolStrip strip = menu ? new MenuStrip() : new ToolStrip();
                    strip.Name = toolbar.Key;
                    strip.Text = toolbar.Text ?? toolbar.Key;
                    strip.Dock = DockStyle.None;
                    strip.AutoSize = false;
                    strip.GripStyle = ToolStripGripStyle.Hidden;
                    AddItems(strip.Items, toolbar.Tools, menu, 0);
                    panel.Controls.Add(strip);
                    if (menu && container is Form)
                    {
                        ((Form)container).MainMenuStrip = (MenuStrip)strip;
                    }
                }
                area.Controls.Add(panel);
            }
            LayoutRows();
            area.ResumeLayout();
        }

        // Shows the current caption, state and visibility of every item.
        internal void RefreshItems()
        {
            if (area != null)
            {
                shown.ForEach(pair => ApplyProps(pair.Key, pair.Value));
                LayoutRows();
            }
        }

        // One row of strips per docked row, side by side by docked column; the menu bar fills its row.
        private void LayoutRows()
        {
            int y = 0;
            foreach (Panel panel in area.Controls.OfType<Panel>())
            {
                int x = 0;
                int height = 0;
                foreach (ToolStrip strip in panel.Controls.OfType<ToolStrip>())
                {
                    // From the items: Mono's strips misjudge their own preferred size.
                    var sizes = strip.Items.Cast<ToolStripItem>().Where(i => i.Available)
                        .Select(i => i.GetPreferredSize(Size.Empty) + i.Margin.Size).ToList();
                    int width = strip.Padding.Horizontal + 8 + sizes.Sum(z => z.Width);
                    width = strip is MenuStrip ? Math.Max(width, panel.Width - x) : width;
                    strip.SetBounds(x, 0, width, Math.Max(strip.Padding.Vertical + sizes.Select(z => z.Height).DefaultIfEmpty(0).Max(), 25));
                    x += width;
                    height = Math.Max(height, strip.Height);
                }
                panel.SetBounds(0, y, area.ClientSize.Width, height);
                y += height;
            }
            area.Height = y;
        }

        private void AddItems(ToolStripItemCollection target, ToolsCollection tools, bool menu, int depth)
        {
            foreach (ToolBase tool in tools)
            {
                ToolStripItem item = CreateItem(tool, menu, depth);
                if (item == null)
                {
                    continue;
                }
                if (tool.InstanceProps.IsFirstInGroup && target.Count > 0)
                {
                    var separator = new ToolStripSeparator();
                    target.Add(separator);
                    shown.Add(new KeyValuePair<ToolBase, ToolStripItem>(tool, separator));
                }
                // Before adding: a shortcut is registered as the item is added.
                ApplyProps(tool, item);
                target.Add(item);
                shown.Add(new KeyValuePair<ToolBase, ToolStripItem>(tool, item));
            }
        }

        private ToolStripItem CreateItem(ToolBase tool, bool menu, int depth)
        {
            ToolStripItem item;
            var popup = tool as PopupMenuTool;
            if (popup != null)
            {
                // A popup shows the items of the manager's popup of that key.
                var root = tool.Root as PopupMenuTool ?? popup;
                ToolStripDropDownItem dropDown = menu ? new ToolStripMenuItem() : (ToolStripDropDownItem)new ToolStripDropDownButton();
                if (!menu && (root.DropDownArrowStyle == DropDownArrowStyle.Segmented || popup.DropDownArrowStyle == DropDownArrowStyle.Segmented))
                {
                    var split = new ToolStripSplitButton();
                    split.ButtonClick += (s, e) => tool.PerformClick();
                    dropDown = split;
                }
                if (depth < 8)
                {
                    AddItems(dropDown.DropDownItems, root.Tools, true, depth + 1);
                }
                item = dropDown;
            }
            else if (tool is ControlContainerTool)
            {
                Control control = ((ControlContainerTool)tool).Control;
                if (control == null)
                {
                    return null;
                }
                Size size = control.Size;
                var host = new FixedHost(control) { AutoSize = false };
                host.Size = new Size(Math.Max(size.Width, 50), Math.Max(size.Height, 20));
                control.Visible = true;
                item = host;
            }
            else
            {
                item = menu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton { DisplayStyle = ToolStripItemDisplayStyle.Text };
                item.Click += (s, e) => tool.PerformClick();
            }
            item.Name = tool.Key;
            item.Tag = tool;
            return item;
        }

        // Mono sizes a hosted control by its preferred size (often none): keep the size given.
        private class FixedHost : ToolStripControlHost
        {
            public FixedHost(Control control) : base(control)
            {
            }

            public override Size GetPreferredSize(Size constrainingSize)
            {
                return Size;
            }
        }

        private static void ApplyProps(ToolBase tool, ToolStripItem item)
        {
            SharedToolProps props = tool.SharedProps;
            item.Available = props.Visible;
            if (item is ToolStripSeparator)
            {
                return;
            }
            item.Enabled = props.Enabled;
            if (item is ToolStripControlHost)
            {
                return;
            }
            item.Text = tool.Caption;
            // The form's keys then click the item by its shortcut.
            if (item is ToolStripMenuItem)
            {
                ((ToolStripMenuItem)item).ShortcutKeys = (Keys)props.Shortcut;
            }
        }
    }
}
