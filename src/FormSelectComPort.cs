/*
 * Lets the user pick a COM port number from 0 to 50 in a modal list. The constructor preselects
 * the incoming port, and btnOK_Click copies the selected index back into the public iComPort
 * field, which the caller reads after ShowDialog returns OK. The code relies on the list index
 * always equalling the port number.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace pRoMiSeFrontConfig
{
    /// <summary>
    /// A modal COM port picker: "COM : 0" to "COM : 50", opening on the given port. OK puts the
    /// chosen number in iComPort; Cancel leaves it as it was.
    /// </summary>
    public class FormSelectComPort : Form
    {
        /// <summary>
        /// Holds the incoming port until a valid OK, so after Cancel it still holds the value
        /// passed in.
        /// </summary>
        public int iComPort;
        private ListBox lstComPort;
        private Button btnOK;
        private Button btnCancel;

        public FormSelectComPort(int iComPort)
        {
            this.iComPort = iComPort;
            lstComPort = new ListBox();
            btnOK = new Button();
            btnCancel = new Button();

            lstComPort.Location = new Point(12, 12);
            lstComPort.Size = new Size(176, 220);
            // Items are added in order from 0 to 50, so item i is port i; btnOK_Click depends on
            // this when it stores SelectedIndex as the port.
            for (int i = 0; i <= 50; i++)
            {
                lstComPort.Items.Add("COM : " + i);
            }
            // A port outside 0..50, such as -1, leaves nothing selected, so OK does nothing until
            // the user picks an item.
            if (iComPort >= 0 && iComPort <= 50)
            {
                lstComPort.SelectedIndex = iComPort;
            }
            // A double-click on an item accepts it the same way OK does.
            lstComPort.DoubleClick += btnOK_Click;

            btnOK.Location = new Point(12, 240);
            btnOK.Size = new Size(84, 28);
            btnOK.Text = "OK";
            // Unlike btnCancel, btnOK has no DialogResult of its own, so the form closes only when
            // btnOK_Click sets one after a valid selection.
            btnOK.Click += btnOK_Click;

            btnCancel.Location = new Point(104, 240);
            btnCancel.Size = new Size(84, 28);
            btnCancel.Text = "Cancel";
            btnCancel.DialogResult = DialogResult.Cancel;

            Text = "Select COM Port";
            ClientSize = new Size(200, 280);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            AcceptButton = btnOK;
            // Esc presses btnCancel, whose DialogResult closes the form with Cancel and leaves
            // iComPort unchanged.
            CancelButton = btnCancel;
            Controls.Add(lstComPort);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // With nothing selected the index is -1, so the click is ignored and the dialog stays
            // open.
            if (lstComPort.SelectedIndex >= 0)
            {
                iComPort = lstComPort.SelectedIndex;
                DialogResult = DialogResult.OK;
            }
        }
    }
}
