// Host stand-in: the client program that opens a screen. It opens
// Erp.UI.CustomerPartXRefEntry through ProcessCaller.LaunchForm, as the screen's own context
// menu does, with the optional first argument as the screen's ValueIn ("CustNum,PartNum,XPartNum"),
// and ends when the last screen closes.
using System;
using System.Windows.Forms;
using Ice.Lib.Framework;

namespace Host
{
    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.ThreadException += (s, e) => Ice.Lib.ExceptionBox.Show(e.Exception);
            ApplicationContext context = new ApplicationContext();
            int open = 0;
            ProcessCaller.FormLaunched += form =>
            {
                open++;
                form.FormClosed += (s, e) =>
                {
                    if (--open == 0)
                    {
                        context.ExitThread();
                    }
                };
            };
            LaunchFormOptions options = new LaunchFormOptions { IsModal = false, ValueIn = args.Length > 0 ? args[0] : null };
            if (ProcessCaller.LaunchForm(null, "Erp.UI.CustomerPartXRefEntry", options) != null)
            {
                Application.Run(context);
            }
        }
    }
}
