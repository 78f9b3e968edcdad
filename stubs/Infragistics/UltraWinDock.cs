// Stand-in for the third-party control suite's docking manager (namespace
// Infragistics.Win.UltraWinDock): the designers already place each pane's control in a docking
// area; on EndInit each tab group becomes a TabControl there (one page per pane, named by the
// pane's key) and any other pane's control fills its area.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinDock
{
    public enum DockedLocation
    {
        Floating,
        DockedLeft,
        DockedRight,
        DockedTop,
        DockedBottom
    }

    public enum ChildPaneStyle
    {
        VerticalSplit,
        HorizontalSplit,
        TabGroup,
        SlidingGroup
    }

    public enum Location
    {
        Top,
        Bottom,
        Left,
        Right
    }

    public enum DockAreaLayoutStyle
    {
        Default,
        FillContainer
    }

    public class PaneSettings
    {
        public DefaultableBoolean ShowCaption { get; set; }
    }

    public class GroupSettings
    {
        public Location TabLocation { get; set; }
        public UltraWinTabs.TabStyle TabStyle { get; set; }
    }

    public abstract class DockablePaneBase
    {
        protected DockablePaneBase()
        {
            Settings = new PaneSettings();
        }

        public string Key { get; set; }
        public string Text { get; set; }
        public string TextTab { get; set; }
        public Size Size { get; set; }
        public PaneSettings Settings { get; private set; }
    }

    public class DockableControlPane : DockablePaneBase
    {
        public DockableControlPane(Guid id, Guid floatingParentId, int floatingIndex, Guid dockedParentId, int dockedIndex)
        {
        }

        public Control Control { get; set; }
        public Rectangle OriginalControlBounds { get; set; }

        internal string Caption
        {
            get
            {
                string text = !string.IsNullOrEmpty(TextTab) ? TextTab : Text;
                return !string.IsNullOrEmpty(text) ? text : Key ?? (Control != null ? Control.Name : "");
            }
        }
    }

    public class DockablePanesCollection : IEnumerable<DockablePaneBase>
    {
        private readonly List<DockablePaneBase> items = new List<DockablePaneBase>();

        public int Count
        {
            get { return items.Count; }
        }

        public DockablePaneBase this[int index]
        {
            get { return items[index]; }
        }

        public DockablePaneBase this[string key]
        {
            get { return items.FirstOrDefault(p => p.Key == key); }
        }

        public void Add(DockablePaneBase pane)
        {
            items.Add(pane);
        }

        public void AddRange(DockablePaneBase[] panes)
        {
            items.AddRange(panes);
        }

        public IEnumerator<DockablePaneBase> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class DockAreaPane : DockablePaneBase
    {
        public DockAreaPane(DockedLocation location, Guid id)
        {
            DockedLocation = location;
            Panes = new DockablePanesCollection();
        }

        public DockedLocation DockedLocation { get; private set; }
        public ChildPaneStyle ChildPaneStyle { get; set; }
        public Guid DockedBefore { get; set; }
        public DockablePanesCollection Panes { get; private set; }
        public Size UnfilledSize { get; set; }
        public Point FloatingLocation { get; set; }
    }

    public class DockAreasCollection : IEnumerable<DockAreaPane>
    {
        private readonly List<DockAreaPane> items = new List<DockAreaPane>();

        public int Count
        {
            get { return items.Count; }
        }

        public DockAreaPane this[int index]
        {
            get { return items[index]; }
        }

        public void Add(DockAreaPane area)
        {
            items.Add(area);
        }

        public void AddRange(DockAreaPane[] areas)
        {
            items.AddRange(areas);
        }

        public IEnumerator<DockAreaPane> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    // The containers the designers place the panes' controls in; plain panels here.
    public class DockableWindow : Panel
    {
        public UltraDockManager Owner { get; set; }

        protected override Size DefaultSize
        {
            get { return Size.Empty; }
        }
    }

    public class WindowDockingArea : Panel
    {
        public UltraDockManager Owner { get; set; }
    }

    public class UnpinnedTabArea : Panel
    {
        public UltraDockManager Owner { get; set; }

        protected override Size DefaultSize
        {
            get { return Size.Empty; }
        }
    }

    public class AutoHideControl : Panel
    {
        public AutoHideControl()
        {
            Visible = false;
        }

        public UltraDockManager Owner { get; set; }

        protected override Size DefaultSize
        {
            get { return Size.Empty; }
        }
    }

    public class UltraDockManager : Component, ISupportInitialize
    {
        private readonly List<KeyValuePair<TabControl, List<DockableControlPane>>> groups =
            new List<KeyValuePair<TabControl, List<DockableControlPane>>>();
        private readonly List<DockableControlPane> placed = new List<DockableControlPane>();

        public UltraDockManager()
        {
            DefaultGroupSettings = new GroupSettings();
            DefaultPaneSettings = new PaneSettings();
            DockAreas = new DockAreasCollection();
            ShowCloseButton = true;
        }

        public UltraDockManager(IContainer container) : this()
        {
            if (container != null)
            {
                container.Add(this);
            }
        }

        public GroupSettings DefaultGroupSettings { get; private set; }
        public PaneSettings DefaultPaneSettings { get; private set; }
        public DockAreasCollection DockAreas { get; private set; }
        public Control HostControl { get; set; }
        public DockAreaLayoutStyle LayoutStyle { get; set; }
        public bool ShowCloseButton { get; set; }

        // Pane key of the selected tab of the first tab group; null when there is none.
        public string ActivePaneKey
        {
            get
            {
                foreach (var group in groups)
                {
                    int index = group.Key.SelectedIndex;
                    return index >= 0 && index < group.Value.Count ? group.Value[index].Key : null;
                }
                return null;
            }
        }

        // Selects the tab of the pane with that key, or whose control has that name.
        public bool ActivatePane(string key)
        {
            foreach (var group in groups)
            {
                for (int i = 0; i < group.Value.Count; i++)
                {
                    if (Matches(group.Value[i], key))
                    {
                        group.Key.SelectedIndex = i;
                        return true;
                    }
                }
            }
            return placed.Any(p => Matches(p, key));
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            foreach (DockAreaPane area in DockAreas)
            {
                List<DockableControlPane> panes = area.Panes.OfType<DockableControlPane>()
                    .Where(p => p.Control != null && !placed.Contains(p)).ToList();
                if (panes.Count == 0)
                {
                    continue;
                }
                Control holder = FindHolder(area, panes[0].Control);
                if (holder == null)
                {
                    continue;
                }
                holder.SuspendLayout();
                if (area.ChildPaneStyle == ChildPaneStyle.TabGroup)
                {
                    var tabs = new TabControl();
                    tabs.Dock = DockStyle.Fill;
                    tabs.Alignment = DefaultGroupSettings.TabLocation == Location.Bottom
                        ? TabAlignment.Bottom : TabAlignment.Top;
                    foreach (DockableControlPane pane in panes)
                    {
                        var page = new TabPage(pane.Caption);
                        page.Name = pane.Key ?? "";
                        Move(pane.Control, page);
                        tabs.TabPages.Add(page);
                    }
                    holder.Controls.Add(tabs);
                    tabs.BringToFront();
                    groups.Add(new KeyValuePair<TabControl, List<DockableControlPane>>(tabs, panes));
                }
                else
                {
                    foreach (DockableControlPane pane in panes)
                    {
                        Move(pane.Control, holder);
                    }
                }
                placed.AddRange(panes);
                foreach (DockableWindow empty in holder.Controls.OfType<DockableWindow>()
                    .Where(w => w.Controls.Count == 0).ToList())
                {
                    holder.Controls.Remove(empty);
                    empty.Dispose();
                }
                holder.ResumeLayout();
            }
        }

        private static bool Matches(DockableControlPane pane, string key)
        {
            return (pane.Key != null && pane.Key == key) || (pane.Control != null && pane.Control.Name == key);
        }

        private static void Move(Control control, Control target)
        {
            if (control.Parent != null)
            {
                control.Parent.Controls.Remove(control);
            }
            control.Dock = DockStyle.Fill;
            control.Visible = true;
            target.Controls.Add(control);
        }

        // The docking area (or other container above the dockable windows) holding the control;
        // for a control not placed yet, a new area docked in the host as the pane says.
        private Control FindHolder(DockAreaPane area, Control control)
        {
            Control parent = control.Parent;
            while (parent is DockableWindow && parent.Parent != null)
            {
                parent = parent.Parent;
            }
            if (parent != null && !(parent is DockableWindow))
            {
                return parent;
            }
            if (HostControl == null)
            {
                return null;
            }
            var created = new WindowDockingArea { Owner = this };
            created.Size = area.Size;
            created.Dock = area.DockedLocation == DockedLocation.DockedLeft ? DockStyle.Left
                : area.DockedLocation == DockedLocation.DockedRight ? DockStyle.Right
                : area.DockedLocation == DockedLocation.DockedTop ? DockStyle.Top
                : area.DockedLocation == DockedLocation.DockedBottom ? DockStyle.Bottom : DockStyle.Fill;
            HostControl.Controls.Add(created);
            return created;
        }
    }
}
