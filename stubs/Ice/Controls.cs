// Stand-in for the client framework's controls (Ice.Lib.Framework.Epi*): plain WinForms controls
// carrying the binding properties the screen's designers set ("View.Column" in EpiBinding).
using System;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinDock;

namespace Ice.Lib
{
    /// <summary>The client's image list; its images are the real client's, so it is empty here.</summary>
    public static class EpiUIImages
    {
        public static ImageList SmallEnabledImages { get; } = new ImageList();

        public static int IndexOf(string imageName)
        {
            return -1;
        }
    }
}

namespace Ice.Lib.Framework
{
    public class EpiStyleSettings
    {
        public bool ApplyToChildren { get; set; }
        public string StyleSetCategory { get; set; }
    }

    public class EpiBasePanel : UserControl
    {
        private static readonly System.Reflection.FieldInfo DistRight = typeof(Control).GetField("dist_right", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
        private static readonly System.Reflection.FieldInfo DistBottom = typeof(Control).GetField("dist_bottom", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
        private System.Collections.Generic.Dictionary<Control, Size> designedDistances;

        public string EpiGuid { get; set; }

        /// <summary>
        /// Mono measures an anchored child's distances to the right and bottom edges whenever the
        /// child is placed, also before the designer sizes the panel; the distances the designer
        /// meant (those at the first layout) are kept for every layout.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            if (DistRight != null && DistBottom != null)
            {
                if (designedDistances == null)
                {
                    designedDistances = Controls.Cast<Control>().ToDictionary(c => c, c => new Size(ClientSize.Width - c.Right, ClientSize.Height - c.Bottom));
                }
                foreach (System.Collections.Generic.KeyValuePair<Control, Size> designed in designedDistances)
                {
                    DistRight.SetValue(designed.Key, designed.Value.Width);
                    DistBottom.SetValue(designed.Key, designed.Value.Height);
                }
            }
            base.OnLayout(e);
        }
    }

    /// <summary>A panel whose areas and tabs are laid out by its dock manager.</summary>
    public class EpiDockManagerPanel : EpiBasePanel
    {
        protected UltraDockManager baseDockManager;

        public EpiDockManagerPanel()
        {
            baseDockManager = new UltraDockManager();
            baseDockManager.HostControl = this;
        }

        public string EpiSelectedSheet { get; set; }

        internal UltraDockManager DockManager
        {
            get { return baseDockManager; }
        }

        public void ActivateSheet(string key)
        {
            baseDockManager.ActivatePane(key);
        }
    }

    public class EpiTextBox : TextBox, ISupportInitialize
    {
        public string EpiBinding { get; set; }
        public string DBColumn { get; set; }
        public string EpiGuid { get; set; }
        public string EpiLabel { get; set; }
        public bool EpiKeyField { get; set; }
        public Infragistics.Win.Appearance Appearance { get; set; }

        /// <summary>Set by code: true locks the box; false keeps it open even while its view has no row.</summary>
        public bool IsEpiReadOnly
        {
            get { return isEpiReadOnly; }
            set { isEpiReadOnly = value; IsEpiReadOnlySet = true; }
        }

        private bool isEpiReadOnly;
        internal bool IsEpiReadOnlySet;

        public object Value
        {
            get { return Text; }
            set { Text = value == null ? string.Empty : value.ToString(); }
        }

        internal EpiTransaction BoundTrans;

        /// <summary>Validates the box as leaving it does (the toolbar commits the active box so); false when refused.</summary>
        internal bool CommitEdit()
        {
            CancelEventArgs args = new CancelEventArgs();
            OnValidating(args);
            if (!args.Cancel)
            {
                OnValidated(EventArgs.Empty);
            }
            return !args.Cancel;
        }

        internal bool InValidation;
        internal bool RefreshSkipped;

        /// <summary>
        /// The box keeps what the user typed while its Validating handlers run; a refresh that
        /// came meanwhile is shown once they accept the entry.
        /// </summary>
        protected override void OnValidating(CancelEventArgs e)
        {
            InValidation = true;
            RefreshSkipped = false;
            try
            {
                base.OnValidating(e);
            }
            finally
            {
                InValidation = false;
            }
            if (RefreshSkipped && !e.Cancel && BoundTrans != null)
            {
                Binder.Show(BoundTrans, this);
            }
        }

        public void BeginInit() { }

        public void EndInit() { }
    }

    public class EpiLabel : Label
    {
        public string EpiGuid { get; set; }
        public Infragistics.Win.Appearance Appearance { get; set; }
    }

    public class EpiButton : Button
    {
        private bool readOnly;

        public EpiButton()
        {
            Click += (s, e) =>
            {
                EpiBaseForm form = FindForm() as EpiBaseForm;
                if (form != null && form.BaseTransaction != null)
                {
                    form.BaseTransaction.ButtonClicked(this);
                }
            };
        }

        public string EpiBinding { get; set; }
        public string DBColumn { get; set; }
        public string EpiGuid { get; set; }
        public bool EpiKeyField { get; set; }

        /// <summary>Set by code: true locks the button; false keeps it open even while its view has no row.</summary>
        public bool IsEpiReadOnly
        {
            get { return isEpiReadOnly; }
            set { isEpiReadOnly = value; IsEpiReadOnlySet = true; }
        }

        private bool isEpiReadOnly;
        internal bool IsEpiReadOnlySet;

        public bool ReadOnly
        {
            get { return readOnly; }
            set { readOnly = value; Enabled = !value; }
        }
    }

    public class EpiGroupBox : GroupBox, ISupportInitialize
    {
        public string EpiGuid { get; set; }

        public void BeginInit() { }

        public void EndInit() { }
    }

    public class EpiCheckBox : CheckBox, ISupportInitialize
    {
        public string EpiBinding { get; set; }
        public string DBColumn { get; set; }
        public string EpiGuid { get; set; }
        public string EpiLabel { get; set; }
        public Color BackColorInternal { get { return BackColor; } set { BackColor = value; } }

        public void BeginInit() { }

        public void EndInit() { }
    }

    /// <summary>Checked while its column holds <see cref="EpiRadioText"/>; checking it writes that value.</summary>
    public class EpiRadioButton : RadioButton
    {
        public string EpiBinding { get; set; }
        public string DBColumn { get; set; }
        public string EpiGuid { get; set; }
        public string EpiLabel { get; set; }
        public string EpiRadioText { get; set; }
        public bool UseAppStyling { get; set; }
    }

    /// <summary>A drop-down of the codes of EpiTableName.EpiFieldName, or of its view's rows.</summary>
    public class EpiUltraCombo : Infragistics.Win.UltraWinGrid.UltraCombo
    {
        public string EpiBinding { get; set; }
        public string DBColumn { get; set; }
        public string EpiGuid { get; set; }
        public string EpiLabel { get; set; }
        public string EpiTableName { get; set; }
        public string EpiFieldName { get; set; }
        public bool RetrieveOnActivate { get; set; }
    }

    /// <summary>The navigation combo: lists its view's rows; picking one moves the view (ChangesRows).</summary>
    public class EpiUltraComboPlus : UserControl
    {
        public EpiUltraComboPlus()
        {
            EpiCombo = new EpiUltraCombo();
            EpiCombo.Dock = DockStyle.Fill;
            Controls.Add(EpiCombo);
        }

        public EpiUltraCombo EpiCombo { get; private set; }
        public bool ChangesRows { get; set; }
        public string EpiBinding { get; set; }
        public string EpiGuid { get; set; }
        public EpiStyleSettings EpiStyleSettings { get; set; }
    }

    public class EpiTreeBinding
    {
        public EpiTreeBinding(string binding, int imageIndex)
        {
            Binding = binding;
            ImageIndex = imageIndex;
        }

        public string Binding { get; private set; }
        public int ImageIndex { get; private set; }
        public string ColumnString { get; set; }
        public bool ColumnCaption { get; set; }
    }

    public class EpiTreeView : TreeView
    {
        public EpiTreeBinding[] EpiTreeBindings { get; set; }
    }

    /// <summary>Shows a node per row of the view named by its tree binding.</summary>
    public class EpiTreeViewPanel : UserControl
    {
        public EpiTreeViewPanel()
        {
            EpiTreeView = new EpiTreeView();
            EpiTreeView.Dock = DockStyle.Fill;
            Controls.Add(EpiTreeView);
        }

        public EpiTreeView EpiTreeView { get; private set; }
        public string EpiGuid { get; set; }
        public bool HasSingleAttachNode { get; set; }

        public EpiTreeBinding[] EpiTreeBindings
        {
            get { return EpiTreeView.EpiTreeBindings; }
            set { EpiTreeView.EpiTreeBindings = value; }
        }

        public ImageList TreeImages
        {
            get { return EpiTreeView.ImageList; }
            set { EpiTreeView.ImageList = value; }
        }
    }
}
