/*
 * Docking panel that shows the customer panel and the header list panel as tabs in one top dock
 * area.
 */
using Ice.Lib.Framework;
using System.Windows.Forms;

namespace Erp.UI.App.CustomerPartXRefEntry
{
    public partial class MainPanel : Ice.Lib.Framework.EpiDockManagerPanel
    {
        public MainPanel()
        {
            InitializeComponent();
        }
    }
}
