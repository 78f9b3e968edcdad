// Stand-in for the third-party control suite's status bar (namespace
// Infragistics.Win.UltraWinStatusBar): a StatusStrip with keyed panels, each one a label; date and
// time panels keep showing the current date and time.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinStatusBar
{
    /// <summary>
    /// Each panel owns the label it shows, and the collection's Add puts that label on the bar. A
    /// one-second timer, started with the bar and stopped when it is disposed, keeps refreshing the
    /// date and time panels.
    /// </summary>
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

        public UltraStatusPanel()
        {
            Label.BorderSides = ToolStripStatusLabelBorderSides.All;
            Label.BorderStyle = Border3DStyle.SunkenOuter;
            Label.TextAlign = ContentAlignment.MiddleLeft;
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
            }
        }

        public PanelStyle Style
        {
            get { return style; }
            set { style = value; ShowClock(); }
        }

        internal ToolStripStatusLabel Label { get; } = new ToolStripStatusLabel { AutoSize = false, Width = 100 };

        internal void ShowClock()
        {
            if (style != PanelStyle.Text)
            {
                Label.Text = style == PanelStyle.Date ? DateTime.Now.ToShortDateString() : DateTime.Now.ToShortTimeString();
            }
        }
    }

    public class StatusPanelsCollection : KeyedItems<UltraStatusPanel>
    {
        private readonly UltraStatusBar bar;

        internal StatusPanelsCollection(UltraStatusBar bar) : base(p => p.Key)
        {
            this.bar = bar;
        }

        public override UltraStatusPanel Add(UltraStatusPanel panel)
        {
            bar.Items.Add(panel.Label);
            return base.Add(panel);
        }
    }

    public class UltraStatusBar : StatusStrip, ISupportInitialize
    {
        private readonly Timer clock = new Timer { Interval = 1000 };

        public UltraStatusBar()
        {
            Dock = DockStyle.Bottom;
            Panels = new StatusPanelsCollection(this);
            clock.Tick += (s, e) => ShowClocks();
            clock.Start();
        }

        public StatusPanelsCollection Panels { get; }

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
