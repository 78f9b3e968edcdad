// Stand-in for the third-party control suite's toolbars and menus (namespace
// Infragistics.Win.UltraWinToolbars): the manager keeps the designer's tools and toolbars and, on
// EndInit, builds a MenuStrip and ToolStrips from them in its container's top dock area.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    public enum DockedPosition
    {
        Top,
        Bottom,
        Left,
        Right,
        Floating
    }

    public enum DropDownArrowStyle
    {
        Default,
        None,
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

        public ToolBase Tool { get; private set; }
    }

    public class ToolAppearances
    {
        public Appearance Appearance { get; set; }
    }

    public class ToolInstanceProps
    {
        public bool IsFirstInGroup { get; set; }
    }

    // Properties a tool shares with every instance of the same key; changes show at once.
    public class SharedToolProps
    {
        private readonly ToolBase owner;
        private string caption;
        private bool enabled = true;
        private bool visible = true;
        private string toolTipText;
        private Shortcut shortcut;

        internal SharedToolProps(ToolBase owner)
        {
            this.owner = owner;
            AppearancesLarge = new ToolAppearances();
            AppearancesSmall = new ToolAppearances();
        }

        public string Caption
        {
            get { return caption; }
            set { caption = value; Changed(); }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; Changed(); }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; Changed(); }
        }

        public string ToolTipText
        {
            get { return toolTipText; }
            set { toolTipText = value; Changed(); }
        }

        public Shortcut Shortcut
        {
            get { return shortcut; }
            set { shortcut = value; Changed(); }
        }

        public string Category { get; set; }
        public ToolAppearances AppearancesLarge { get; private set; }
        public ToolAppearances AppearancesSmall { get; private set; }

        private void Changed()
        {
            owner.Manager?.RefreshItems();
        }
    }

    public abstract class ToolBase
    {
        private readonly SharedToolProps ownProps;

        protected ToolBase(string key)
        {
            Key = key;
            ownProps = new SharedToolProps(this);
            InstanceProps = new ToolInstanceProps();
        }

        public string Key { get; private set; }
        public ToolInstanceProps InstanceProps { get; private set; }
        public string ForceApplyResources { get; set; }

        // The manager's own tool of this key when there is one, else this tool's own.
        public SharedToolProps SharedProps
        {
            get
            {
                ToolBase root = Root;
                return root != null && root != this ? root.ownProps : ownProps;
            }
        }

        public SharedToolProps SharedPropsInternal
        {
            get { return SharedProps; }
        }

        public UltraToolbarsManager ToolbarsManager
        {
            get { return Manager; }
        }

        internal ToolsCollection Collection { get; set; }

        internal UltraToolbarsManager Manager
        {
            get { return Collection?.Manager; }
        }

        internal ToolBase Root
        {
            get
            {
                UltraToolbarsManager manager = Manager;
                return manager == null ? null : manager.Tools[Key];
            }
        }

        internal string Caption
        {
            get { return SharedProps.Caption ?? ownProps.Caption ?? Key; }
        }

        // Acts as a user's click: raises the manager's ToolClick with this tool.
        public void PerformClick()
        {
            OnPerformClick();
            Manager?.RaiseToolClick(this);
        }

        internal virtual void OnPerformClick()
        {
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

    public class StateButtonTool : ToolBase
    {
        private bool isChecked;

        public StateButtonTool(string key, string groupName) : base(key)
        {
            GroupName = groupName;
        }

        public string GroupName { get; private set; }
        public StateButtonMenuDisplayStyle MenuDisplayStyle { get; set; }

        // Shared by every instance of the key.
        public bool Checked
        {
            get
            {
                var root = Root as StateButtonTool;
                return root != null && root != this ? root.Checked : isChecked;
            }
            set
            {
                var root = Root as StateButtonTool;
                if (root != null && root != this)
                {
                    root.Checked = value;
                    return;
                }
                isChecked = value;
                Manager?.RefreshItems();
            }
        }

        internal override void OnPerformClick()
        {
            Checked = !Checked;
        }

        internal override ToolBase CreateInstance()
        {
            return new StateButtonTool(Key, GroupName);
        }
    }

    public class PopupMenuTool : ToolBase
    {
        public PopupMenuTool(string key) : base(key)
        {
            Tools = new ToolsCollection(null, null, this);
        }

        public ToolsCollection Tools { get; private set; }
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

        // The hosted control: the one set, else the one named ControlName in the manager's container.
        public Control Control
        {
            get
            {
                if (control != null)
                {
                    return control;
                }
                var root = Root as ControlContainerTool;
                if (root != null && root != this && root.control != null)
                {
                    return root.control;
                }
                string name = ControlName ?? (root != null ? root.ControlName : null);
                Control container = Manager != null ? Manager.DockWithinContainer : null;
                if (string.IsNullOrEmpty(name) || container == null)
                {
                    return null;
                }
                return container.Controls.Find(name, true).FirstOrDefault();
            }
            set
            {
                control = value;
                Manager?.Rebuild();
            }
        }

        internal override ToolBase CreateInstance()
        {
            return new ControlContainerTool(Key) { ControlName = ControlName };
        }
    }

    // Tools of the manager (the root tools), of a toolbar or of a popup menu.
    public class ToolsCollection : IEnumerable<ToolBase>
    {
        private readonly List<ToolBase> items = new List<ToolBase>();
        private readonly UltraToolbarsManager ownerManager;
        private readonly UltraToolbar ownerToolbar;
        private readonly PopupMenuTool ownerPopup;

        internal ToolsCollection(UltraToolbarsManager manager, UltraToolbar toolbar, PopupMenuTool popup)
        {
            ownerManager = manager;
            ownerToolbar = toolbar;
            ownerPopup = popup;
        }

        internal UltraToolbarsManager Manager
        {
            get
            {
                if (ownerManager != null)
                {
                    return ownerManager;
                }
                return ownerToolbar != null ? ownerToolbar.Manager : ownerPopup.Manager;
            }
        }

        public int Count
        {
            get { return items.Count; }
        }

        public ToolBase this[int index]
        {
            get { return items[index]; }
        }

        // null when there is no tool of that key.
        public ToolBase this[string key]
        {
            get { return items.FirstOrDefault(t => t.Key == key); }
        }

        public bool Exists(string key)
        {
            return this[key] != null;
        }

        public ToolBase Add(ToolBase tool)
        {
            if (ownerManager != null && Exists(tool.Key))
            {
                throw new ArgumentException("A tool with key '" + tool.Key + "' already exists.");
            }
            tool.Collection = this;
            items.Add(tool);
            Manager?.Rebuild();
            return tool;
        }

        public void AddRange(ToolBase[] tools)
        {
            foreach (ToolBase tool in tools)
            {
                Add(tool);
            }
        }

        // Adds an instance of the manager's tool of that key.
        public ToolBase AddTool(string key)
        {
            ToolBase root = Manager != null ? Manager.Tools[key] : null;
            if (root == null)
            {
                throw new ArgumentException("The manager has no tool with key '" + key + "'.");
            }
            return Add(root.CreateInstance());
        }

        public void Remove(ToolBase tool)
        {
            if (items.Remove(tool))
            {
                Manager?.Rebuild();
                tool.Collection = null;
            }
        }

        public IEnumerator<ToolBase> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class UltraToolbar
    {
        private bool visible = true;

        public UltraToolbar(string key)
        {
            Key = key;
            Tools = new ToolsCollection(null, this, null);
        }

        public string Key { get; private set; }
        public string Text { get; set; }
        public int DockedColumn { get; set; }
        public int DockedRow { get; set; }
        public Size FloatingSize { get; set; }
        public ToolsCollection Tools { get; private set; }

        // The designers fill the toolbar through this name; the same tools as Tools.
        public ToolsCollection NonInheritedTools
        {
            get { return Tools; }
        }

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                Manager?.Rebuild();
            }
        }

        public UltraToolbarsManager ToolbarsManager
        {
            get { return Manager; }
        }

        internal UltraToolbarsManager Manager { get; set; }
    }

    public class ToolbarsCollection : IEnumerable<UltraToolbar>
    {
        private readonly List<UltraToolbar> items = new List<UltraToolbar>();
        private readonly UltraToolbarsManager manager;

        internal ToolbarsCollection(UltraToolbarsManager manager)
        {
            this.manager = manager;
        }

        public int Count
        {
            get { return items.Count; }
        }

        public UltraToolbar this[int index]
        {
            get { return items[index]; }
        }

        public UltraToolbar this[string key]
        {
            get { return items.FirstOrDefault(t => t.Key == key); }
        }

        public bool Exists(string key)
        {
            return this[key] != null;
        }

        public UltraToolbar Add(UltraToolbar toolbar)
        {
            toolbar.Manager = manager;
            items.Add(toolbar);
            manager.Rebuild();
            return toolbar;
        }

        public void AddRange(UltraToolbar[] toolbars)
        {
            foreach (UltraToolbar toolbar in toolbars)
            {
                Add(toolbar);
            }
        }

        public IEnumerator<UltraToolbar> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class UltraToolbarsDockArea : Control
    {
        private DockedPosition position;

        public UltraToolbarsDockArea()
        {
            DockedPosition = DockedPosition.Top;
        }

        public DockedPosition DockedPosition
        {
            get { return position; }
            set
            {
                position = value;
                Dock = value == DockedPosition.Bottom ? DockStyle.Bottom
                    : value == DockedPosition.Left ? DockStyle.Left
                    : value == DockedPosition.Right ? DockStyle.Right
                    : value == DockedPosition.Top ? DockStyle.Top : DockStyle.None;
            }
        }

        public UltraToolbarsManager ToolbarsManager { get; set; }
    }

    public class UltraToolbarsManager : Component, ISupportInitialize
    {
        private readonly List<KeyValuePair<ToolBase, ToolStripItem>> shown =
            new List<KeyValuePair<ToolBase, ToolStripItem>>();
        private readonly Dictionary<Control, ToolStripControlHost> hosts =
            new Dictionary<Control, ToolStripControlHost>();
        private Control container;
        private UltraToolbarsDockArea area;
        private bool initializing;
        private bool built;

        public UltraToolbarsManager()
        {
            Tools = new ToolsCollection(this, null, null);
            Toolbars = new ToolbarsCollection(this);
        }

        public UltraToolbarsManager(IContainer container) : this()
        {
            if (container != null)
            {
                container.Add(this);
            }
        }

        public event ToolClickEventHandler ToolClick;

        // The root tools: toolbars and popups show instances of these.
        public ToolsCollection Tools { get; private set; }
        public ToolbarsCollection Toolbars { get; private set; }
        public Type DockWithinContainerBaseType { get; set; }
        public int DesignerFlags { get; set; }
        public int ShowFullMenusDelay { get; set; }

        public Control DockWithinContainer
        {
            get { return container; }
            set
            {
                container = value;
                Rebuild();
            }
        }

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

        // Builds the menu bar and toolbars again (after EndInit, on every change of tools or toolbars).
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
                foreach (ToolStrip strip in old.Controls.OfType<ToolStrip>())
                {
                    strip.Items.Clear();
                }
                area.Controls.Remove(old);
                old.Dispose();
            }
            shown.Clear();
            int y = 0;
            foreach (var row in Toolbars.Where(t => t.Visible).GroupBy(t => t.DockedRow).OrderBy(g => g.Key))
            {
                var panel = new Panel();
                panel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                panel.SetBounds(0, y, area.ClientSize.Width, 0);
                foreach (UltraToolbar toolbar in row.OrderBy(t => t.DockedColumn))
                {
                    bool menu = toolbar.Tools.Count > 0 && toolbar.Tools.All(t => t is PopupMenuTool);
                    ToolStrip strip = menu ? new MenuStrip() : new ToolStrip();
                    strip.Name = toolbar.Key;
                    strip.Text = toolbar.Text ?? toolbar.Key;
                    strip.Dock = DockStyle.None;
                    strip.AutoSize = false;
                    strip.GripStyle = ToolStripGripStyle.Hidden;
                    AddItems(strip.Items, toolbar.Tools, menu, 0);
                    panel.Controls.Add(strip);
                    var form = container as Form;
                    if (menu && form != null)
                    {
                        form.MainMenuStrip = (MenuStrip)strip;
                    }
                }
                area.Controls.Add(panel);
                y += LayoutRow(panel);
            }
            area.Height = y;
            area.ResumeLayout();
        }

        // Shows the current caption, state and visibility of every built item.
        internal void RefreshItems()
        {
            if (area == null)
            {
                return;
            }
            foreach (var pair in shown)
            {
                ApplyProps(pair.Key, pair.Value);
            }
            int y = 0;
            foreach (Panel panel in area.Controls.OfType<Panel>())
            {
                panel.Top = y;
                y += LayoutRow(panel);
            }
            area.Height = y;
        }

        private static int LayoutRow(Panel panel)
        {
            int x = 0;
            int height = 0;
            foreach (ToolStrip strip in panel.Controls.OfType<ToolStrip>())
            {
                Size size = strip.GetPreferredSize(Size.Empty);
                int width = strip is MenuStrip ? Math.Max(size.Width, panel.Width - x) : size.Width;
                strip.SetBounds(x, 0, width, Math.Max(size.Height, 24));
                x += width;
                height = Math.Max(height, strip.Height);
            }
            panel.Height = height;
            return height;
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
                target.Add(item);
                shown.Add(new KeyValuePair<ToolBase, ToolStripItem>(tool, item));
                ApplyProps(tool, item);
            }
        }

        private ToolStripItem CreateItem(ToolBase tool, bool menu, int depth)
        {
            ToolStripItem item;
            var popup = tool as PopupMenuTool;
            var holder = tool as ControlContainerTool;
            if (popup != null)
            {
                // The items of a popup are those of the manager's popup of that key.
                var root = tool.Root as PopupMenuTool ?? popup;
                ToolStripDropDownItem dropDown;
                if (menu)
                {
                    dropDown = new ToolStripMenuItem();
                }
                else if (root.DropDownArrowStyle == DropDownArrowStyle.Segmented
                    || popup.DropDownArrowStyle == DropDownArrowStyle.Segmented)
                {
                    var split = new ToolStripSplitButton();
                    split.ButtonClick += (s, e) => tool.PerformClick();
                    dropDown = split;
                }
                else
                {
                    dropDown = new ToolStripDropDownButton();
                }
                if (depth < 8)
                {
                    AddItems(dropDown.DropDownItems, root.Tools, true, depth + 1);
                }
                item = dropDown;
            }
            else if (holder != null)
            {
                Control control = holder.Control;
                if (control == null)
                {
                    return null;
                }
                ToolStripControlHost host;
                if (!hosts.TryGetValue(control, out host) || host.IsDisposed)
                {
                    host = new ToolStripControlHost(control);
                    hosts[control] = host;
                }
                control.Visible = true;
                host.AutoSize = false;
                host.Size = new Size(Math.Max(control.Width, 50), Math.Max(control.Height, 20));
                item = host;
            }
            else
            {
                item = menu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
                item.Click += (s, e) => tool.PerformClick();
            }
            item.Name = tool.Key;
            item.Tag = tool;
            if (!menu && !(item is ToolStripControlHost))
            {
                item.DisplayStyle = ToolStripItemDisplayStyle.Text;
            }
            return item;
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
            item.ToolTipText = props.ToolTipText;
            if (item is ToolStripControlHost)
            {
                return;
            }
            item.Text = tool.Caption;
            var state = tool as StateButtonTool;
            var menuItem = item as ToolStripMenuItem;
            var button = item as ToolStripButton;
            if (menuItem != null)
            {
                menuItem.Checked = state != null && state.Checked;
                if (props.Shortcut != Shortcut.None)
                {
                    // Shown only: the real keys stay with the focused control (clipboard, undo).
                    menuItem.ShortcutKeyDisplayString =
                        TypeDescriptor.GetConverter(typeof(Keys)).ConvertToString((Keys)props.Shortcut);
                }
            }
            else if (button != null && state != null)
            {
                button.Checked = state.Checked;
            }
        }
    }
}
