/*
 * Shows one grid bound to the CustXPrt table of a customer part cross-reference dataset and
 * exposes that grid to other code.
 */
using Ice.Lib.Framework;
using System.Windows.Forms;

namespace Erp.UI.App.CustomerPartXRefEntry
{
    public partial class ListPanel : Ice.Lib.Framework.EpiBasePanel
    {
        /// <summary>
        /// Built in InitializeComponent and set as the grid's DataSource, so filling this dataset
        /// fills the grid.
        /// </summary>
        private Erp.BO.CustomerPartXRefDataSet listData;
        private Erp.BO.PartDataSet partDataSet1;

        public ListPanel()
        {
            InitializeComponent();
        }

        public Ice.Lib.Framework.EpiUltraGrid GrdList
        {
            get { return grdList; }
        }
    }
}
