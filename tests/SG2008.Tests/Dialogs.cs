using System;
using System.Reflection;
using System.Windows.Forms;

namespace SG2008.Tests
{
    /// <summary>
    /// Answers the modal dialogs a call opens: a timer, running in the dialog's own message loop, finds the
    /// first open form of the given type name, hands it to the answer (which reads, fills or clicks it)
    /// and stops.
    /// </summary>
    public static class Dialogs
    {
        public static void Answer(string formTypeName, Action<Form> answer, Action call)
        {
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form.GetType().Name == formTypeName && form.Visible)
                    {
                        timer.Stop();
                        answer(form);
                        return;
                    }
                }
            };
            timer.Start();
            try
            {
                call();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
        }

        /// <summary>
        /// Runs the call, closes the message box it shows and returns that box's text (null when none showed).
        /// </summary>
        public static string MessageBoxText(Action call)
        {
            string text = null;
            Answer("MessageBoxForm", form =>
            {
                text = (string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                form.Close();
            }, call);
            return text;
        }
    }
}
