// Stand-in for the client framework's form, launch and program-calling services
// (Ice.Lib.Framework.EpiBaseForm, EpiBaseLaunch, ProcessCaller, FormFunctions): it loads the
// transaction, binds the controls, dispatches the toolbar's tools and opens other programs.
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Ice.Lib.Searches;

namespace Ice.Lib.Customization
{
    /// <summary>Screen customization is the real client's; the namespace is kept for the screen's usings.</summary>
    internal static class CustomizationNotServed
    {
    }
}

namespace Ice.Lib.Framework
{
    /// <summary>Web-client arguments; this is the desktop client, so they carry nothing.</summary>
    public class Win2WebArgs
    {
    }

    public class LaunchFormOptions
    {
        public bool IsModal { get; set; }
        public object ValueIn { get; set; }
    }

    public static class FormFunctions
    {
        /// <summary>True in the web client; this is the desktop client.</summary>
        public static bool IsEWA()
        {
            return false;
        }

        public static string GetActiveSheetKey(EpiDockManagerPanel panel)
        {
            return panel.DockManager.ActivePaneKey ?? string.Empty;
        }
    }

    public class EpiBaseForm : Form
    {
        /// <summary>Tools that only the real client serves: shown, but disabled.</summary>
        private static readonly string[] HostOnlyTools = { "PrintTool", "PrintPreviewTool", "CustomizeTool", "SaveCustomTool", "TransUIUtilTool", "RefreshTranslationTool", "OptionsTool", "ResetLayoutsTool", "AboutTool", "logoTool", "FavoritesMenu" };

        private readonly EpiTransaction epiTrans;

        public EpiBaseForm()
        {
        }

        public EpiBaseForm(EpiTransaction trans)
        {
            epiTrans = trans;
        }

        internal EpiTransaction BaseTransaction
        {
            get { return epiTrans; }
        }

        public string EpiGuid { get; set; }
        public object SearchName { get; set; }
        public bool SuppressInitialSearch { get; set; }
        public LaunchFormOptions LaunchFormOpts { get; set; }

        /// <summary>Images are the real client's; the tools stay without them.</summary>
        public void SetupToolbarImages(UltraToolbarsManager manager)
        {
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            try
            {
                OnFormLoad();
                OnFormLoaded();
            }
            catch (Exception ex)
            {
                ExceptionBox.Show(ex);
            }
        }

        /// <summary>Loads the transaction, binds the controls to its views and sets up the tools.</summary>
        protected virtual void OnFormLoad()
        {
            if (epiTrans == null)
            {
                return;
            }
            epiTrans.TransactionLoad();
            epiTrans.BindControls(this);
            UltraToolbarsManager manager = FindToolbarsManager();
            if (manager != null)
            {
                SetupTools(manager);
            }
            epiTrans.NotifyAll();
        }

        protected virtual void OnFormLoaded()
        {
        }

        /// <summary>A closed screen's transaction is disposed, as the client does.</summary>
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            epiTrans?.Dispose();
        }

        private UltraToolbarsManager FindToolbarsManager()
        {
            for (Type type = GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(f => typeof(UltraToolbarsManager).IsAssignableFrom(f.FieldType));
                if (field != null)
                {
                    return (UltraToolbarsManager)field.GetValue(this);
                }
            }
            return null;
        }

        private void SetupTools(UltraToolbarsManager manager)
        {
            // The strips are rebuilt once, for all the changes below.
            manager.BeginInit();
            foreach (EpiDataView view in epiTrans.EpiDataViews.Values.Where(v => v.NewMenuKey != null))
            {
                AddButton(manager, view.NewMenuKey, view.NewMenuCaption, "NewMenuTool");
            }
            AddButton(manager, "RefreshTool", "Refresh", "EditMenu");
            AddButton(manager, "ClearTool", "Clear", "EditMenu");
            manager.Toolbars["Standard Tools"].Tools.AddTool("RefreshTool");
            manager.Toolbars["Standard Tools"].Tools.AddTool("ClearTool");
            foreach (string key in HostOnlyTools.Where(k => manager.Tools.Exists(k)))
            {
                manager.Tools[key].SharedProps.Enabled = false;
            }
            manager.EndInit();
            manager.ToolClick += (s, e) => OnToolClick(e.Tool.Key);
        }

        /// <summary>Adds a button tool, and an item of it to the popup menu <paramref name="popupKey"/> when there is one.</summary>
        private static void AddButton(UltraToolbarsManager manager, string key, string caption, string popupKey)
        {
            ButtonTool tool = new ButtonTool(key);
            tool.SharedProps.Caption = caption;
            manager.Tools.Add(tool);
            if (manager.Tools.Exists(popupKey))
            {
                ((PopupMenuTool)manager.Tools[popupKey]).Tools.AddTool(key);
            }
        }

        /// <summary>
        /// Runs a tool as the toolbar does: the active box, or the grid cell being edited, is committed
        /// first and a refusal stops the tool (clipboard tools take its text as it is). The New split
        /// button's face is toolbar New.
        /// </summary>
        private void OnToolClick(string key)
        {
            key = key == "NewMenuTool" ? "NewTool" : key;
            Control active = key == "CutTool" || key == "CopyTool" || key == "PasteTool" ? null : ActiveControlDeep();
            Control grid = active;
            while (grid != null && !(grid is EpiUltraGrid))
            {
                grid = grid.Parent;
            }
            if ((active is EpiTextBox && !((EpiTextBox)active).CommitEdit()) || (grid != null && !((EpiUltraGrid)grid).CommitUserEdit(false)))
            {
                return;
            }
            epiTrans.SetCurrentEvent(key == "SaveTool" ? TransactionEvent.Update : key == "DeleteTool" ? TransactionEvent.Delete : key == "NewTool" ? TransactionEvent.AddNew : TransactionEvent.None);
            try
            {
                switch (key)
                {
                    case "NewTool": OnClickNew(); break;
                    case "SaveTool": OnClickSave(); break;
                    case "DeleteTool": OnClickDelete(); break;
                    case "UndoTool": OnClickUndo(); break;
                    case "PrimarySearchTool": OnClickSearch(new SearchOptions(SearchMode.ShowDialog)); break;
                    case "RefreshTool": OnClickRefresh(); break;
                    case "ClearTool": OnClickClear(); break;
                    case "ExitTool": Close(); break;
                    case "CutTool": (ActiveControlDeep() as TextBoxBase)?.Cut(); break;
                    case "CopyTool": (ActiveControlDeep() as TextBoxBase)?.Copy(); break;
                    case "PasteTool": (ActiveControlDeep() as TextBoxBase)?.Paste(); break;
                    default:
                        if (epiTrans.EpiDataViews.Values.Any(v => v.NewMenuKey == key))
                        {
                            OnClickNew(key);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                ExceptionBox.Show(ex);
            }
            finally
            {
                epiTrans.SetCurrentEvent(TransactionEvent.None);
            }
        }

        /// <summary>
        /// Activating the form again (a message box closing, say) validates nothing, as in the client.
        /// Mono's activation selects the form's active control, a panel, anew and takes that for
        /// leaving the box in focus, whose Validating then runs a second time: that box is first
        /// made the form's active control, which Mono then only focuses.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // WM_ACTIVATE, when the form becomes active and no dialog of it is open.
            Control focused = m.Msg == 0x0006 && m.WParam != IntPtr.Zero && Enabled ? ActiveControlDeep() : null;
            if (focused != null)
            {
                ActiveControl = focused;
            }
            base.WndProc(ref m);
        }

        private Control ActiveControlDeep()
        {
            Control control = ActiveControl;
            while (control is ContainerControl && ((ContainerControl)control).ActiveControl != null)
            {
                control = ((ContainerControl)control).ActiveControl;
            }
            return control;
        }

        protected virtual void OnClickNew() { }

        protected virtual void OnClickNew(string newButtonText) { }

        protected virtual void OnClickSave() { }

        protected virtual void OnClickDelete() { }

        protected virtual void OnClickUndo() { }

        protected virtual void OnClickSearch(SearchOptions options) { }

        protected virtual void OnClickRefresh() { }

        protected virtual void OnClickClear() { }

        protected virtual void SetDisplay() { }
    }

    /// <summary>Creates a screen's transaction and form (InitializeLaunch) and shows the form.</summary>
    public class EpiBaseLaunch
    {
        protected EpiTransaction lTrans;
        protected EpiBaseForm lForm;

        protected virtual void InitializeLaunch() { }

        public EpiBaseForm Form
        {
            get { return lForm; }
        }

        /// <summary>Creates the screen, hands it the options and shows it (modal or not); returns the form.</summary>
        public EpiBaseForm Run(LaunchFormOptions options)
        {
            InitializeLaunch();
            lForm.LaunchFormOpts = options;
            ProcessCaller.OnLaunched(lForm);
            if (options != null && options.IsModal)
            {
                lForm.ShowDialog();
            }
            else
            {
                lForm.Show();
            }
            return lForm;
        }
    }

    public static class ProcessCaller
    {
        /// <summary>Raised for every screen form opened; the host counts them to end with the last.</summary>
        public static event Action<Form> FormLaunched;

        internal static void OnLaunched(Form form)
        {
            if (FormLaunched != null)
            {
                FormLaunched(form);
            }
        }

        /// <summary>
        /// Opens the program of that name: its assembly (already loaded, or beside the host) gives
        /// the screen through Ice.Lib.App.Launch. The part selection program is the server
        /// stand-in's. An unknown name is reported and gives null.
        /// </summary>
        public static object LaunchForm(object sender, string programName, LaunchFormOptions options)
        {
            if (programName == "Erp.UI.PartXRefSelectEntry")
            {
                return Erp.UI.PartXRefSelectEntry.Run(options.ValueIn as Hashtable);
            }
            Assembly assembly = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.GetName().Name == programName);
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, programName + ".dll");
            if (assembly == null && File.Exists(path))
            {
                assembly = Assembly.LoadFrom(path);
            }
            Type launchType = assembly == null ? null : assembly.GetType("Ice.Lib.App.Launch");
            if (launchType == null)
            {
                EpiMessageBox.Show(EpiString.GetString("programNotFound") + ": " + programName);
                return null;
            }
            return ((EpiBaseLaunch)Activator.CreateInstance(launchType)).Run(options);
        }
    }
}
