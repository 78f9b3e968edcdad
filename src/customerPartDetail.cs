namespace Erp.UI.App.CustomerPartXRefEntry
{
    public partial class customerPartDetail : Ice.Lib.Framework.EpiBasePanel
    {
        public customerPartDetail()
        {
            // Builds the detail fields of the current CrossView row and its serial number panel.
            InitializeComponent();
        }
    }
}
