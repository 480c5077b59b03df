using System.Drawing;
using System.Windows.Forms;

namespace Nsf2Msg
{
    partial class frmMainControl
    {
        private TextBox txtSource;

        private void InitializeComponent()
        {
            txtSource = new TextBox { Multiline = true, Bounds = new Rectangle(12, 28, 260, 100) };
            cb43890a13943025dce782c01422f5143 = new TextBox { Bounds = new Rectangle(12, 156, 260, 20) };
            Button btnStart = new Button { Text = "Start", Location = new Point(116, 188) };
            Button btnStop = new Button { Text = "Stop", Location = new Point(197, 188) };
            btnStart.Click += btnStart_Click;
            btnStop.Click += btnStop_Click;
            Controls.AddRange(new Control[] { new Label { Text = "Source folders, one per line:", Location = new Point(12, 9), AutoSize = true }, txtSource,
                new Label { Text = "Output location:", Location = new Point(12, 137), AutoSize = true }, cb43890a13943025dce782c01422f5143, btnStart, btnStop });
        }
    }
}
