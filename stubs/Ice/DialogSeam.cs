// Stand-in for the client framework: the one seam through which tests answer the dialogs that
// the framework stand-in would show (message boxes and list/search dialogs). The program itself
// never sets it, so a user always sees the real dialogs.
using System;
using System.Data;
using System.Windows.Forms;

namespace Ice.Lib
{
    public static class DialogSeam
    {
        /// <summary>(text, caption, buttons) -> the button the "user" pressed.</summary>
        public static Func<string, string, MessageBoxButtons, DialogResult> Message;

        /// <summary>(title, rows, multiSelect) -> indexes of the chosen rows, or null for Cancel.</summary>
        public static Func<string, DataTable, bool, int[]> Choose;
    }
}
