// Stand-in for the third-party control suite's docking manager (namespace
// Infragistics.Win.UltraWinDock): the designers already place each pane's control in a docking
// area; on EndInit each tab group becomes a TabControl there (one page per pane, named by the
// pane's key) and any other pane's control fills its area.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinDock
{
    /// <summary>
    /// Works only at EndInit. For each dock area it takes the control panes not yet placed and
    /// finds the container above their dockable windows, or adds a new docking area to HostControl.
    /// There it builds one TabControl for a tab group, or else fills the container with each
    /// control, and then drops dockable windows left empty. The placed list keeps a later EndInit
    /// from moving panes again.
    /// </summary>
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
        TabGroup
    }

    public enum Location
    {
        Top,
        Bottom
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
        public string Key { get; set; }
        public string Text { get; set; }
        public Size Size { get; set; }
        public PaneSettings Settings { get; } = new PaneSettings();
    }

    public class DockableControlPane : DockablePaneBase
    {
        /// <summary>
        /// The ids and indexes are ignored here, whereas Infragistics uses them to tie the pane to
        /// its floating and docked parents; in this stub a pane is placed only through its area's
        /// Panes list.
        /// </summary>
        public DockableControlPane(Guid id, Guid floatingParentId, int floatingIndex, Guid dockedParentId, int dockedIndex)
        {
        }

        public Control Control { get; set; }
        public Rectangle OriginalControlBounds { get; set; }
    }

    public class DockAreaPane : DockablePaneBase
    {
        public DockAreaPane(DockedLocation location, Guid id)
        {
            DockedLocation = location;
        }

        public DockedLocation DockedLocation { get; }
        public ChildPaneStyle ChildPaneStyle { get; set; }
        public Guid DockedBefore { get; set; }
        public KeyedItems<DockablePaneBase> Panes { get; } = new KeyedItems<DockablePaneBase>(p => p.Key);
        public Size UnfilledSize { get; set; }
        public Point FloatingLocation { get; set; }
    }

    // The containers the designers place the panes' controls in; plain panels here. A dockable
    // window shows only while it holds a control.
    public class DockableWindow : Panel
    {
        public DockableWindow()
        {
            Visible = false;
        }

        public UltraDockManager Owner { get; set; }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            Visible = true;
        }
    }

    public class WindowDockingArea : Panel
    {
        public UltraDockManager Owner { get; set; }
    }

    public class UnpinnedTabArea : Panel
    {
        public UltraDockManager Owner { get; set; }
        protected override Size DefaultSize => Size.Empty;
    }

    public class AutoHideControl : Panel
    {
        public AutoHideControl()
        {
            Visible = false;
        }

        public UltraDockManager Owner { get; set; }
        protected override Size DefaultSize => Size.Empty;
    }

    public class UltraDockManager : Component, ISupportInitialize
    {
        private static readonly DockStyle[] docks =
        {
            DockStyle.Fill, DockStyle.Left, DockStyle.Right, DockStyle.Top, DockStyle.Bottom
        };

        // The tab groups built; each page's Tag is its pane.
        private readonly List<TabControl> groups = new List<TabControl>();
        private readonly List<DockableControlPane> placed = new List<DockableControlPane>();

        public UltraDockManager()
        {
        }

        public UltraDockManager(IContainer container)
        {
            container?.Add(this);
        }

        public GroupSettings DefaultGroupSettings { get; } = new GroupSettings();
        public PaneSettings DefaultPaneSettings { get; } = new PaneSettings();
        public KeyedItems<DockAreaPane> DockAreas { get; } = new KeyedItems<DockAreaPane>(a => a.Key);
        public Control HostControl { get; set; }
        public DockAreaLayoutStyle LayoutStyle { get; set; }
        public bool ShowCloseButton { get; set; } = true;

        // Pane key of the selected tab of the first tab group; null when there is none.
        public string ActivePaneKey => (groups.FirstOrDefault()?.SelectedTab?.Tag as DockableControlPane)?.Key;

        // Selects the tab of the pane with that key; false if none.
        public bool ActivatePane(string key)
        {
            foreach (TabControl tabs in groups)
            {
                TabPage page = tabs.TabPages.Cast<TabPage>().FirstOrDefault(p => ((DockableControlPane)p.Tag).Key == key);
                if (page != null)
                {
                    tabs.SelectedTab = page;
                    return true;
                }
            }
            return placed.Any(p => p.Key == key);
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
                Control holder = panes.Count > 0 ? FindHolder(area, panes[0].Control) : null;
                if (holder == null)
                {
                    continue;
                }
                holder.SuspendLayout();
                if (area.ChildPaneStyle == ChildPaneStyle.TabGroup)
                {
                    var tabs = new TabControl { Dock = DockStyle.Fill };
                    tabs.Alignment = DefaultGroupSettings.TabLocation == Location.Bottom ? TabAlignment.Bottom : TabAlignment.Top;
                    foreach (DockableControlPane pane in panes)
                    {
                        var page = new TabPage(!string.IsNullOrEmpty(pane.Text) ? pane.Text : pane.Key ?? pane.Control.Name);
                        page.Name = pane.Key ?? "";
                        page.Tag = pane;
                        Move(pane.Control, page);
                        tabs.TabPages.Add(page);
                    }
                    holder.Controls.Add(tabs);
                    tabs.BringToFront();
                    groups.Add(tabs);
                }
                else
                {
                    panes.ForEach(p => Move(p.Control, holder));
                }
                placed.AddRange(panes);
                foreach (DockableWindow empty in holder.Controls.OfType<DockableWindow>().Where(w => w.Controls.Count == 0).ToList())
                {
                    holder.Controls.Remove(empty);
                    empty.Dispose();
                }
                holder.ResumeLayout();
            }
        }

        private static void Move(Control control, Control target)
        {
            control.Parent?.Controls.Remove(control);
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
            // The dock is picked by the DockedLocation's index, so a floating area fills the host
            // here, where Infragistics would show a floating window.
            var created = new WindowDockingArea { Owner = this, Size = area.Size, Dock = docks[(int)area.DockedLocation] };
            HostControl.Controls.Add(created);
            return created;
        }
    }
}
