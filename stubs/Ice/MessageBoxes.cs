// Stand-in for the client framework's message and exception boxes (Ice.Lib.EpiMessageBox,
// Ice.Lib.ExceptionBox): plain WinForms message boxes, answered through DialogSeam in tests.
using System;
using System.Windows.Forms;

namespace Ice.Lib
{
    public static class EpiMessageBox
    {
        public static DialogResult Show(string text)
        {
            return Show(text, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            return Show(text, caption, buttons, MessageBoxIcon.None);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            if (DialogSeam.Message != null)
            {
                return DialogSeam.Message(text, caption, buttons);
            }

            // Mono's box fails on the I key (its Ignore shortcut) when it has no Ignore button: that key is dropped.
            IgnoreKeyFilter filter = new IgnoreKeyFilter();
            if (buttons != MessageBoxButtons.AbortRetryIgnore)
            {
                Application.AddMessageFilter(filter);
            }
            try
            {
                return MessageBox.Show(text, caption, buttons, icon);
            }
            finally
            {
                Application.RemoveMessageFilter(filter);
            }
        }

        private sealed class IgnoreKeyFilter : IMessageFilter
        {
            // WM_CHAR of I or i.
            public bool PreFilterMessage(ref Message m)
            {
                return m.Msg == 0x0102 && char.ToUpperInvariant((char)m.WParam.ToInt32()) == 'I';
            }
        }

        /// <summary>Shows the string-table entries named by the keys (the keys themselves here).</summary>
        public static DialogResult ShowLocale(string textKey, string captionKey, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Show(Framework.EpiString.GetString(textKey), Framework.EpiString.GetString(captionKey), buttons, icon);
        }
    }

    public static class ExceptionBox
    {
        public static void Show(Exception ex)
        {
            Show(ex, string.Empty);
        }

        public static void Show(Exception ex, string caption)
        {
            EpiMessageBox.Show(ex.Message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
