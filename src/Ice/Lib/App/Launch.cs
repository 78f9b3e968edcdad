/*
 * Creates a transaction for this launch, then a form built on that transaction.
 */
namespace Ice.Lib.App
{
    public class Launch : Framework.EpiBaseLaunch
    {
        protected override void InitializeLaunch()
        {
            lTrans = new Erp.UI.App.CustomerPartXRefEntry.Transaction(this);
            // The form receives lTrans, so the transaction is created first.
            lForm = new Erp.UI.App.CustomerPartXRefEntry.CustomerPartXRefForm(lTrans);
        }
    }
}
