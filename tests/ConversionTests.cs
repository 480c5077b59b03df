/*
 * Drives the main form end to end: a temporary tree holding a missing folder, an Inbox with a
 * nested folder and a non-.eml file, and a Later folder is entered, Start is clicked, and outputs,
 * log and dialogs are checked.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Nsf2Msg.Tests
{
    public class ConversionTests
    {
        [Fact]
        public void ConvertsFoldersSkipsMissingStopsBetweenFolders()
        {
            string sTmp = Path.GetTempPath() + Guid.NewGuid();
            Directory.CreateDirectory(sTmp + "/Inbox/2026");
            Directory.CreateDirectory(sTmp + "/Later");
            foreach (string sFile in new[] { "Inbox/a.eml", "Inbox/c.txt", "Inbox/2026/b.eml", "Later/d.eml" })
                File.WriteAllText(sTmp + "/" + sFile, "Subject: Hi\n\nHello");

            string sShown = "";
            frmMainControl frm = new frmMainControl();
            frm.Show();
            frm.Controls[1].Text = sTmp + "\\Missing\n" + sTmp + "\\Inbox\n" + sTmp + "\\Later";
            frm.Controls[3].Text = sTmp + "\\Out";
            // Queued rather than run directly, so the Stop click fires only when Start's handler
            // pumps messages, which the test expects before Later is reached.
            frm.BeginInvoke((Action)((Button)frm.Controls[5]).PerformClick);
            // Every 100 ms closes the newest form other than the main one, appending its private
            // msgbox_text field when present.
            new Timer { Interval = 100, Enabled = true }.Tick += (o, e) => { Form f = Application.OpenForms[Application.OpenForms.Count - 1]; if (f != frm) { sShown += f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f); f.Close(); } };
            ((Button)frm.Controls[4]).PerformClick();

            Assert.Equal("D0-CF-11-E0", BitConverter.ToString(File.ReadAllBytes(sTmp + "/Out/Inbox/a.msg"), 0, 4));
            Assert.False(File.Exists(sTmp + "/Out/Inbox/c.msg"));
            Assert.False(Directory.Exists(sTmp + "/Out/Later"));
            Assert.Contains("2026\\b.msg", File.ReadAllText(sTmp + "/Out/Nsf2Msg.log"));
            Assert.Contains("Missing", sShown);
        }
    }
}
