using System;
using System.IO;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Diagnostics;

namespace Nsf2Msg
{
    /// <summary>    
    /// Class definition
    /// </summary>
    public partial class frmMainControl : Form
    {
        #region " Standard Form Stuff "

        #region " Initialize Form "
        /// <summary>
        /// Runs the conversion over every queued source folder, then reports stopped or completed
        /// with the output location, opens the output folder in Explorer and finally opens the
        /// document at GetDocsPath.
        /// </summary>
        private void InitializeForm()
        {
            try
            {
                int i = 0;
                string s;
                int iPos;
                string sPath;

                while (i < cd34702a1d0650a22321f4a073159d078.Count)
                {
                    try
                    {
                        // Checked before each folder, so a stop takes effect between folders; the
                        // folder in progress is not interrupted here.
                        if (c2356bef5adb0f638eacb6e81d7a52452)
                            break;

                        // Build path
                        s = "";
                        // With no backslash the name stays empty, so that entry's files go
                        // straight into the output root.
                        iPos = cd34702a1d0650a22321f4a073159d078[i].ToString().LastIndexOf('\\');

                        if (iPos != -1)
                            s = cd34702a1d0650a22321f4a073159d078[i].ToString().Substring(iPos + 1);

                        sPath = cb43890a13943025dce782c01422f5143.Text + "\\" + s;

                        // CreateDirectory does nothing if the folder already exists, so repeated
                        // names share one output folder.
                        System.IO.Directory.CreateDirectory(sPath);

                        ReadFolderStructure(1, null, null, sPath, cd34702a1d0650a22321f4a073159d078[i].ToString(), s);
                    }

                    catch { }

                    // Sits after the empty catch so a failing folder is skipped and the loop still
                    // advances.
                    i += 1;
                }

                if (c2356bef5adb0f638eacb6e81d7a52452)
                    s = "Process has been stopped";
                else
                    s = "Process has completed";

                s = s + "\n\nOutput Location: " + cb43890a13943025dce782c01422f5143.Text.Trim();

                string sOutputPath = cb43890a13943025dce782c01422f5143.Text;

                FormResize();

                // Shown before Explorer and the document open, so they appear only after the
                // message is dismissed.
                DialogResult dlgResult = TopMostMessageBox.Show(s, c8f22553af8a2402a01f23dac98fbc9dd);

                if (cb651db216d5ecca2c42b85e728f9d93d)
                {
                    s = "The CPU time of Processing is ";

                    dlgResult = TopMostMessageBox.Show(s, c8f22553af8a2402a01f23dac98fbc9dd);
                }

                // Open Windows Explorer
                if (Directory.Exists(sOutputPath))
                {
                    System.Diagnostics.Process proc = System.Diagnostics.Process.Start("explorer.exe", sOutputPath);
                }

                // Docs
                try
                {
                    System.Diagnostics.Process.Start(GetDocsPath(cb43890a13943025dce782c01422f5143.Text.Trim()));
                }

                catch { }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }
        #endregion
        #endregion
    }
}
