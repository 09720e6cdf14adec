using System.Threading;
using System.Windows.Forms;

namespace ModelAvg
{
    /// <summary>
    /// Handler for exceptions nothing else caught: the user sees the message, then the program ends.
    /// </summary>
    public static class Unforgiving
    {
        public static void unexpectedExceptionMethod(object sender, ThreadExceptionEventArgs e)
        {
            MessageBox.Show(e.Exception.Message, "Unexpected Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            Application.Exit();
        }
    }
}
