// Stand-in for the third-party control suite's status bar (namespace
// Infragistics.Win.UltraWinStatusBar): a StatusStrip with keyed panels, each one a label; date and
// time panels keep showing the current date and time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinStatusBar
{
    public enum PanelSizingMode
    {
        Fixed,
        Automatic,
        Spring
    }

    public enum PanelStyle
    {
        Text,
        Date,
        Time
    }

    public class UltraStatusPanel
    {
        private PanelSizingMode sizingMode;
        private PanelStyle style;
        private int width = 100;

        public UltraStatusPanel()
        {
            Label = new ToolStripStatusLabel();
            Label.BorderSides = ToolStripStatusLabelBorderSides.All;
            Label.BorderStyle = Border3DStyle.SunkenOuter;
            Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            SizingMode = PanelSizingMode.Fixed;
        }

        public string Key { get; set; }

        public string Text
        {
            get { return Label.Text; }
            set { Label.Text = value; }
        }

        public PanelSizingMode SizingMode
        {
            get { return sizingMode; }
            set
            {
                sizingMode = value;
                Label.Spring = value == PanelSizingMode.Spring;
                Label.AutoSize = value != PanelSizingMode.Fixed;
                Label.Width = width;
            }
        }

        public PanelStyle Style
        {
            get { return style; }
            set
            {
                style = value;
                ShowClock();
            }
        }

        public int Width
        {
            get { return width; }
            set
            {
                width = value;
                Label.Width = value;
            }
        }

        // The label that shows the panel.
        internal ToolStripStatusLabel Label { get; private set; }

        internal void ShowClock()
        {
            if (style == PanelStyle.Date)
            {
                Label.Text = DateTime.Now.ToShortDateString();
            }
            else if (style == PanelStyle.Time)
            {
                Label.Text = DateTime.Now.ToShortTimeString();
            }
        }
    }

    public class StatusPanelsCollection : IEnumerable<UltraStatusPanel>
    {
        private readonly List<UltraStatusPanel> items = new List<UltraStatusPanel>();
        private readonly UltraStatusBar bar;

        internal StatusPanelsCollection(UltraStatusBar bar)
        {
            this.bar = bar;
        }

        public int Count
        {
            get { return items.Count; }
        }

        public UltraStatusPanel this[int index]
        {
            get { return items[index]; }
        }

        // null when there is no panel of that key.
        public UltraStatusPanel this[string key]
        {
            get { return items.FirstOrDefault(p => p.Key == key); }
        }

        public bool Exists(string key)
        {
            return this[key] != null;
        }

        public UltraStatusPanel Add(UltraStatusPanel panel)
        {
            items.Add(panel);
            bar.Items.Add(panel.Label);
            return panel;
        }

        public void AddRange(UltraStatusPanel[] panels)
        {
            foreach (UltraStatusPanel panel in panels)
            {
                Add(panel);
            }
        }

        public IEnumerator<UltraStatusPanel> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class UltraStatusBar : StatusStrip, ISupportInitialize
    {
        private readonly Timer clock = new Timer();

        public UltraStatusBar()
        {
            Dock = DockStyle.Bottom;
            Panels = new StatusPanelsCollection(this);
            clock.Interval = 1000;
            clock.Tick += (s, e) => ShowClocks();
            clock.Start();
        }

        public StatusPanelsCollection Panels { get; private set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            ShowClocks();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                clock.Dispose();
            }
            base.Dispose(disposing);
        }

        private void ShowClocks()
        {
            foreach (UltraStatusPanel panel in Panels)
            {
                panel.ShowClock();
            }
        }
    }
}
