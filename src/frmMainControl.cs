/*
 * Converts each folder listed in txtSource into a mirrored tree of .msg files under the root path
 * held in cb43890a13943025dce782c01422f5143, and logs every converted file. btnStart_Click queues
 * the non-empty source lines and clears the stop flag. InitializeForm then walks the queue on the
 * UI thread, creating one output folder per source and handing it to ReadFolderStructure, which
 * recurses through subfolders. Application.DoEvents after each file lets btnStop_Click set the
 * flag, which is checked before each queued folder. At the end a summary is shown, then the CPU
 * time if /cpu was given, and the output folder and log are opened.
 */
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
        #region " Declarations "
        /// <summary>
        /// Queue of source folder paths, rebuilt on each Start; entries are read back through
        /// ToString.
        /// </summary>
        private System.Collections.ArrayList cd34702a1d0650a22321f4a073159d078;
        /// <summary>
        /// Stop flag, read before each queued folder and again to pick the "stopped" summary.
        /// </summary>
        private bool c2356bef5adb0f638eacb6e81d7a52452;
        /// <summary>
        /// Its Text is the output root for both the converted folders and the log file.
        /// </summary>
        private TextBox cb43890a13943025dce782c01422f5143;
        private string c8f22553af8a2402a01f23dac98fbc9dd = "Nsf2Msg";
        /// <summary>
        /// Index 0 is the program path, so &gt; 0 means /cpu was passed as an argument, e.g.
        /// "app.exe /cpu" gives 1.
        /// </summary>
        private bool cb651db216d5ecca2c42b85e728f9d93d = Array.IndexOf(Environment.GetCommandLineArgs(), "/cpu") > 0;
        #endregion

        #region " Start "
        [STAThread]
        static void Main()
        {
            Application.Run(new frmMainControl());
        }

        public frmMainControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Queues the source folders and runs
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            // Drops only exactly empty lines, so a line of spaces is still queued.
            cd34702a1d0650a22321f4a073159d078 = new System.Collections.ArrayList(Array.FindAll(txtSource.Lines, sLine => sLine != ""));
            c2356bef5adb0f638eacb6e81d7a52452 = false;
            // The whole conversion runs before this handler returns.
            InitializeForm();
        }

        /// <summary>
        /// Stops before the next folder
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            // The folder in progress finishes first; the flag is seen only when InitializeForm
            // moves to the next queued folder.
            c2356bef5adb0f638eacb6e81d7a52452 = true;
        }

        /// <summary>
        /// Shows a minimized window
        /// </summary>
        private void FormResize()
        {
            // Restores a minimized window so the summary dialog is seen.
            if (WindowState == FormWindowState.Minimized)
                WindowState = FormWindowState.Normal;
        }
        #endregion

        #region " Conversion "
        /// <summary>
        /// Converts the .eml files, then the subfolders
        /// </summary>
        private void ReadFolderStructure(int iLevel, string[] aFolders, string[] aFiles, string sOutputPath, string sSourcePath, string sName)
        {
            // Null arrays mean the contents are listed from disk, e.g. C:\in\a.eml becomes
            // <out>\a.msg.
            foreach (string sFile in aFiles ?? Directory.GetFiles(sSourcePath, "*.eml"))
            {
                string sMsg = sOutputPath + "\\" + Path.GetFileNameWithoutExtension(sFile) + ".msg";
                MsgKit.Converter.ConvertEmlToMsg(sFile, sMsg);
                // Appends one "source -> target" line per file to the log under the trimmed output
                // root.
                File.AppendAllText(GetDocsPath(cb43890a13943025dce782c01422f5143.Text.Trim()), sFile + " -> " + sMsg + "\n");
                // Lets Stop clicks and repaints be handled during long runs.
                Application.DoEvents();
            }

            // Subfolders come after files; each gets a same-named output folder before the call
            // recurses into it.
            foreach (string sFolder in aFolders ?? Directory.GetDirectories(sSourcePath))
            {
                string sPath = sOutputPath + "\\" + Path.GetFileName(sFolder);
                Directory.CreateDirectory(sPath);
                ReadFolderStructure(iLevel + 1, null, null, sPath, sFolder, Path.GetFileName(sFolder));
            }
        }

        /// <summary>
        /// The conversion log
        /// </summary>
        private string GetDocsPath(string sOutputPath)
        {
            // E.g. "D:\out" gives "D:\out\Nsf2Msg.log".
            return sOutputPath + "\\Nsf2Msg.log";
        }
        #endregion

        #region " Standard Form Stuff "

        #region " Initialize Form "
        /// <summary>
        /// Runs the conversion over every queued source folder, then reports stopped, failed or completed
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
                string sFailed = "";

                while (i < cd34702a1d0650a22321f4a073159d078.Count)
                {
                    try
                    {
                        if (c2356bef5adb0f638eacb6e81d7a52452)
                            break;

                        // Build path
                        s = "";
                        // Keeps the last path segment, e.g. "C:\mail\Inbox" gives "Inbox"; no
                        // backslash or a trailing one leaves s empty, so output lands directly in
                        // the root.
                        iPos = cd34702a1d0650a22321f4a073159d078[i].ToString().LastIndexOf('\\');

                        if (iPos != -1)
                            s = cd34702a1d0650a22321f4a073159d078[i].ToString().Substring(iPos + 1);

                        sPath = cb43890a13943025dce782c01422f5143.Text + "\\" + s;

                        System.IO.Directory.CreateDirectory(sPath);

                        ReadFolderStructure(1, null, null, sPath, cd34702a1d0650a22321f4a073159d078[i].ToString(), s);
                    }

                    catch (Exception e) { sFailed += "\n" + e.Message; }

                    // Sits after the catch so a failing folder is skipped and the loop still
                    // advances.
                    i += 1;
                }

                // A stop outranks failures in the headline, but failure messages are still
                // appended.
                if (c2356bef5adb0f638eacb6e81d7a52452)
                    s = "Process has been stopped";
                else
                    s = sFailed == "" ? "Process has completed" : "Process has failed";

                s = s + sFailed + "\n\nOutput Location: " + cb43890a13943025dce782c01422f5143.Text.Trim();

                string sOutputPath = cb43890a13943025dce782c01422f5143.Text;

                FormResize();

                DialogResult dlgResult = TopMostMessageBox.Show(s, c8f22553af8a2402a01f23dac98fbc9dd);

                if (cb651db216d5ecca2c42b85e728f9d93d)
                {
                    // TotalProcessorTime is the whole process's CPU time, not just this run's.
                    s = "The CPU time of Processing is " + Process.GetCurrentProcess().TotalProcessorTime;

                    dlgResult = TopMostMessageBox.Show(s, c8f22553af8a2402a01f23dac98fbc9dd);
                }

                // Open Windows Explorer
                if (Directory.Exists(sOutputPath))
                {
                    // Process.Start can return null, hence the null-conditional Dispose.
                    System.Diagnostics.Process.Start("explorer.exe", sOutputPath)?.Dispose();
                }

                // Docs
                try
                {
                    // Opens the log with its default handler; any failure, e.g. no log written
                    // because nothing was converted, is ignored.
                    System.Diagnostics.Process.Start(GetDocsPath(cb43890a13943025dce782c01422f5143.Text.Trim()))?.Dispose();
                }

                catch { }
            }
            catch (Exception e)
            {
                // Errors outside the per-folder catch end the run with a plain message box.
                MessageBox.Show(e.Message);
            }
        }
        #endregion
        #endregion
    }
}
