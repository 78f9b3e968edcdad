/*
 * A panel that shows a customer and a part, built entirely by InitializeComponent.
 */
namespace Erp.UI.App.CustomerPartXRefEntry
{
    public partial class customerPanel : Ice.Lib.Framework.EpiBasePanel
    {
        public customerPanel()
        {
            // Creates the bound controls and places both group boxes above the dock panel.
            InitializeComponent();
        }
    }
}
