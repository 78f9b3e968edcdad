/*
 * Panel listing customer part cross-reference rows in a sortable grid, which its designer part
 * builds and GrdList returns.
 */
using Erp.BO;
using Ice.Lib.Framework;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System.Windows.Forms;

namespace Erp.UI.App.CustomerPartXRefEntry
{
    public partial class HeaderListPanel : Ice.Lib.Framework.EpiBasePanel
    {
        public HeaderListPanel()
        {
            InitializeComponent();
        }
    }
}
