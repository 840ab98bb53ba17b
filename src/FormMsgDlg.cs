/*
 * Builds a fixed-size modal message box entirely in code. A 32-pixel system icon chosen from eIcon
 * sits at the top left, the message sits in a label beside it, and one OK button is centred below.
 * OK carries DialogResult.OK and is also the AcceptButton, so both Enter and a click close the
 * dialog with that result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace pRoMiSeFrontConfig
{
    public enum eIcon { OK, Error, Warning }

    /// <summary>
    /// A modal message box: the caption as title, the message beside the icon that fits, and OK.
    /// </summary>
    public class FormMsgDlg : Form
    {
        private PictureBox picIcon;
        private Label lblMessage;
        private Button btnOK;

        public FormMsgDlg(string szCaption, string szMessage, eIcon icon)
        {
            picIcon = new PictureBox();
            lblMessage = new Label();
            btnOK = new Button();

            picIcon.Location = new Point(16, 16);
            picIcon.Size = new Size(32, 32);
            // Error and Warning get their own system icons, while OK falls through to Information;
            // the icon is turned into a bitmap because PictureBox shows an Image.
            picIcon.Image = (icon == eIcon.Error ? SystemIcons.Error : icon == eIcon.Warning ? SystemIcons.Warning : SystemIcons.Information).ToBitmap();

            lblMessage.Location = new Point(64, 16);
            // The label has a fixed size, so the message has to fit within 300 by 80 pixels.
            lblMessage.Size = new Size(300, 80);
            lblMessage.Text = szMessage;

            // 152 centres the 80-pixel button in the 384-pixel client area: (384 - 80) / 2 = 152.
            btnOK.Location = new Point(152, 104);
            btnOK.Size = new Size(80, 28);
            btnOK.Text = "OK";
            btnOK.DialogResult = DialogResult.OK;

            Text = szCaption;
            ClientSize = new Size(384, 144);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            AcceptButton = btnOK;
            Controls.Add(picIcon);
            Controls.Add(lblMessage);
            Controls.Add(btnOK);
        }
    }
}
