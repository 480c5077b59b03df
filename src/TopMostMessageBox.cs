/*
 * Shows a message box owned by a throwaway topmost form, which the using block disposes once the
 * dialog closes.
 */
using System.Windows.Forms;

namespace Nsf2Msg
{
    /// <summary>
    /// MessageBox above other windows
    /// </summary>
    public static class TopMostMessageBox
    {
        public static DialogResult Show(string sMessage, string sCaption)
        {
            using (Form frmOwner = new Form { TopMost = true })
                return MessageBox.Show(frmOwner, sMessage, sCaption);
        }
    }
}
