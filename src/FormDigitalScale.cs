/*
 * Opens a serial port at 9600 baud on the COM number from the DigitalScalePort setting of the
 * config XML, and shows each reading in a large label. OnShown opens the port and starts a 200 ms
 * timer. Each tick appends new text to szReceived, shows the last complete non-blank line and
 * keeps the unfinished tail for the next tick. OnFormClosed stops the timer before closing the
 * port, so no tick reads a closed port.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

namespace pRoMiSeFrontConfig
{
    /// <summary>
    /// Reads the digital scale on COM(DigitalScalePort) at 9600 baud and shows the last line it sent.
    /// </summary>
    public class FormDigitalScale : Form
    {
        private Label lblWeight;
        private Button btnClose;
        private Timer timer;
        private SerialPort port;
        private string szReceived = "";

        public FormDigitalScale()
        {
            lblWeight = new Label();
            btnClose = new Button();
            timer = new Timer();
            port = new SerialPort();

            lblWeight.Location = new Point(16, 16);
            lblWeight.Size = new Size(352, 64);
            lblWeight.Font = new Font("Arial", 28F, FontStyle.Bold);
            lblWeight.TextAlign = ContentAlignment.MiddleCenter;
            lblWeight.BorderStyle = BorderStyle.Fixed3D;

            btnClose.Location = new Point(152, 96);
            btnClose.Size = new Size(80, 28);
            btnClose.Text = "Close";
            btnClose.DialogResult = DialogResult.Cancel;

            // The port is polled every 200 ms, so several readings that arrive between ticks
            // collapse into one and only the newest full line is shown.
            timer.Interval = 200;
            timer.Tick += new EventHandler(timer_Tick);

            Text = "Digital Scale";
            ClientSize = new Size(384, 136);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            CancelButton = btnClose;
            Controls.Add(lblWeight);
            Controls.Add(btnClose);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            AMS.Profile.Xml xProfile = new AMS.Profile.Xml();
            xProfile.Name = FormMain.szConfigXmlFileName;
            // 0 is both the default when the setting is missing and the value the check below
            // treats as no port set.
            int iPort = xProfile.GetValue("DisplayAndPortSetting", "DigitalScalePort", 0);
            try
            {
                if (iPort == 0)
                {
                    // Throwing here sends a missing port through the same error dialog as a failed
                    // Open.
                    throw new Exception("No digital scale port is set.");
                }
                port.PortName = "COM" + iPort;
                port.BaudRate = 9600;
                port.Open();
                timer.Start();
            }
            catch (Exception exception)
            {
                FormMsgDlg dlg = new FormMsgDlg("Error! Digital Scale", exception.Message, eIcon.Error);
                dlg.ShowDialog(this);
                // On either failure the timer was never started, so the form closes with nothing
                // polling.
                Close();
            }
        }

        // Mono may not raise DataReceived, so the port is polled; only complete lines are shown.
        private void timer_Tick(object sender, EventArgs e)
        {
            if (port.BytesToRead == 0)
            {
                return;
            }
            szReceived += port.ReadExisting();
            // Splitting on CR and LF separately turns "\r\n" into an empty entry, hence the
            // blank-line skip below. The last element is whatever follows the final separator,
            // which may be an incomplete line.
            string[] lines = szReceived.Split(new char[] { '\r', '\n' });
            // The loop starts at Length - 2 to skip the unfinished tail. For example, "12.5
            // kg\r\n13.0" splits into ["12.5 kg", "", "13.0"], so i starts at 1, skips the blank
            // and shows "12.5 kg".
            for (int i = lines.Length - 2; i >= 0; i--)
            {
                if (lines[i].Trim() != "")
                {
                    lblWeight.Text = lines[i].Trim();
                    break;
                }
            }
            // Only the partial line is kept. If the data ended with a separator, this is empty and
            // the buffer is cleared.
            szReceived = lines[lines.Length - 1];
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            timer.Stop();
            port.Close();
            base.OnFormClosed(e);
        }
    }
}
