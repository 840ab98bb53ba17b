/*
 * Holds the event handlers of the main settings form for printers, receipt and kitchen fonts,
 * ports and displays, card terminals, the second display, the hotel interface and the head-office
 * address. Save handlers copy control values into the shared xProfile store under section names
 * held in fields. Default and browse buttons only change the controls, so nothing is stored until
 * the matching save button runs. Fonts travel as text of the form "Name, Sizept, Style":
 * BrowseFontPrinterSetting writes that text and GetFontSettingInfo reads it back, both using
 * szAryFontStyleNum for the style part. The pole display test, its three command helpers and the
 * cash drawer handler drive hardware directly, either through OPOS device numbers, the shared
 * sPort serial port or a native library.
 */
namespace pRoMiSeFrontConfig
{
    using AMS.Profile;
    using ExtendedDotNET.Controls;
    using FrontHardwareLib;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.IO.Ports;
    using System.Net;
    using System.Net.Sockets;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;
    using System.Windows.Forms.DataVisualization.Charting;
    using XPTable.Editors;
    using XPTable.Events;
    using XPTable.Models;
    using Profile = AMS.Profile.Xml;

    public partial class FormMain : Form
    {
        /// <summary>
        /// Shared settings store for every save and refresh handler here; each call names a section
        /// field such as szPrinterSetting or szDisplayPortSetting plus an entry key, so a key only
        /// has meaning together with its section.
        /// </summary>
        private Profile xProfile = new Profile();

        private void btnDataTypeDetail_Click(object sender, EventArgs e)
        {
            // The dialog gets the open connection, the database helper and the current trimmed
            // text so it can start from the present selection.
            FormDataTypeDetail detail = new FormDataTypeDetail(conn, dbFunc, this.edtExportDataType.Text.Trim());
            // The text box is replaced only on OK, so cancelling keeps whatever was typed before.
            if (detail.ShowDialog(this) == DialogResult.OK)
            {
                this.edtExportDataType.Text = detail.szOutExportDataType;
            }
        }

        private void btnSaveDisplayPort_Click(object sender, EventArgs e)
        {
            // Combo indexes are stored plus one, so the first entry is saved as 1 and no selection
            // (index -1) would be saved as 0; readers of these keys must subtract one.
            this.xProfile.SetValue(this.szDisplayPortSetting, "DrawerSerialPortType", this.cbxDrawerPortType.SelectedIndex + 1);
            this.xProfile.SetValue(this.szDisplayPortSetting, "DrawerPort", this.numDrawerPort.Value);
            // int.Parse throws if the baud rate text is not a number, and then none of the later
            // values in this handler are written.
            this.xProfile.SetValue(this.szDisplayPortSetting, "DrawerBaudRate", int.Parse(this.cbxDrawerBaudRate.Text));
            this.xProfile.SetValue(this.szDisplayPortSetting, "SerialPortType", this.cbxPoleDisplayType.SelectedIndex + 1);
            this.xProfile.SetValue(this.szDisplayPortSetting, "PoleDisplayPort", this.numPoleDisplayPort.Value);
            this.xProfile.SetValue(this.szDisplayPortSetting, "PoleDisplayNoLine", this.numPoleDisplayLine.Value);
            this.xProfile.SetValue(this.szDisplayPortSetting, "PoleDisplayDefaultDisplayText", this.edtPoleDefaultText.Text.Trim());
            this.xProfile.SetValue(this.szDisplayPortSetting, "PoleDisplayBaudRate", int.Parse(this.cbxPoleBaudRate.Text));
            this.xProfile.SetValue(this.szDisplayPortSetting, "SatisfyComPort", this.numSatisfyComPort.Value);
            this.xProfile.SetValue(this.szDisplayPortSetting, "IPSecondDisplay", this.edtIPSecondDisplay.Text);
            this.xProfile.SetValue(this.szDisplayPortSetting, "DigitalScalePort", this.numDigitalScaleComPort.Value);
            this.xProfile.SetValue(this.szBankEDCSetting, "UseEdcASyncMode", this.chkUseEdcASyncMode.Checked ? 1 : 0);
            // The timeout has a floor of 15 seconds: 10 is saved as 15, while 30 is saved
            // unchanged.
            this.xProfile.SetValue(this.szBankEDCSetting, "EdcTimeOutSec", this.numEdcTimeOutSec.Value < 15 ? 15 : this.numEdcTimeOutSec.Value);
            // With no rows the two EDC list keys are left untouched, so values saved earlier stay
            // in the profile.
            if (this.tmlEDC.Rows.Count > 0)
            {
                string szSelTypeID = "";
                string szComPorts = "";
                // Builds two parallel comma lists with one slot per row and a trailing comma; rows
                // whose Tag is null still add an empty slot so positions line up, e.g. type IDs
                // "3" and "5" with tags "2" and null give "3,5," and "2,,".
                for (int i = 0; i < this.tmlEDC.Rows.Count; i++)
                {
                    szSelTypeID = szSelTypeID + this.tmlEDC.Rows[i].Cells[1].Text + ",";
                    // The Tag holds the COM number text set by tblEDC_CellButtonClicked, not the
                    // "COM : n" cell text.
                    szComPorts = szComPorts + ((this.tmlEDC.Rows[i].Tag == null) ? "" : this.tmlEDC.Rows[i].Tag) + ",";
                }
                this.xProfile.SetValue(this.szBankEDCSetting, "EdcPaymentType", szSelTypeID);
                this.xProfile.SetValue(this.szBankEDCSetting, "ComPortType", szComPorts);
            }
            FormMsgDlg dlg = new FormMsgDlg("Save Display & Port Setting Complete.", "Save Display & Port Setting Complete.", eIcon.OK);
            dlg.ShowDialog(this);
        }

        private void btnRefreshPrinter_Click(object sender, EventArgs e)
        {
            // The printer list is rebuilt first so the saved name can be matched against the
            // current entries.
            this.RefreshPrinterName();
            this.cbxPrinterName.Enabled = true;
            // DropDownList only accepts names that are in the list, so a saved name that is not
            // installed is not shown in the combo.
            this.cbxPrinterName.DropDownStyle = ComboBoxStyle.DropDownList;
            // Index 0 stores the name in the Windows printer combo; any other index keeps it in
            // the OPOS text box, matching how btnSaveReceiptPrinter picks its source.
            if (this.cbxPrinterType.SelectedIndex == 0)
            {
                this.panelPrinter.Visible = true;
                this.panelOPos.Visible = false;
                this.cbxPrinterName.Text = this.xProfile.GetValue(this.szPrinterSetting, "ReceiptPrinterName", "");
            }
            else
            {
                this.panelPrinter.Visible = false;
                this.panelOPos.Visible = true;
                this.edtOPOS_PrinterName.Text = this.xProfile.GetValue(this.szPrinterSetting, "ReceiptPrinterName", "");
            }
            // The code page is stored as a raw combo index with 0 as the default, so its list
            // order must match what was saved.
            this.cbx_OPosFontCodePage.SelectedIndex = this.xProfile.GetValue(this.szPrinterSetting, "PrinterFontCodePage", 0);
        }

        /// <summary>
        /// Every browse-font handler follows one pattern: pass the current text, and overwrite it
        /// only when the dialog returns true.
        /// </summary>
        private void btnBrowseFirstLineHeaderFont_Click(object sender, EventArgs e)
        {
            string szNewFontSetting = "";
            if (this.BrowseFontPrinterSetting(this.edtPrintFirstLineHeaderFont.Text, ref szNewFontSetting))
            {
                this.edtPrintFirstLineHeaderFont.Text = szNewFontSetting;
            }
        }

        private void btnBrowseOtherLineHeaderFont_Click(object sender, EventArgs e)
        {
            string szNewFontSetting = "";
            if (this.BrowseFontPrinterSetting(this.edtPrintOtherLineHeaderFont.Text, ref szNewFontSetting))
            {
                this.edtPrintOtherLineHeaderFont.Text = szNewFontSetting;
            }
        }

        private void btnBrowseHeaderDetailFont_Click(object sender, EventArgs e)
        {
            string szNewFontSetting = "";
            if (this.BrowseFontPrinterSetting(this.edtPrintHeaderDetailFont.Text, ref szNewFontSetting))
            {
                this.edtPrintHeaderDetailFont.Text = szNewFontSetting;
            }
        }

        private void btnBrowseTableNoFont_Click(object sender, EventArgs e)
        {
            string szNewFontSetting = "";
            if (this.BrowseFontPrinterSetting(this.edtPrintTableNoFont.Text, ref szNewFontSetting))
            {
                this.edtPrintTableNoFont.Text = szNewFontSetting;
            }
        }

        private void btnBrowseProductPaymentFont_Click(object sender, EventArgs e)
        {
            string szNewFontSetting = "";
            if (this.BrowseFontPrinterSetting(this.edtPrintProductPaymentFont.Text, ref szNewFontSetting))
            {
                this.edtPrintProductPaymentFont.Text = szNewFontSetting;
            }
        }

        private void btnBrowseTotalPriceFont_Click(object sender, EventArgs e)
        {
            string szNewFontSetting = "";
            if (this.BrowseFontPrinterSetting(this.edtPrintTotalPriceFont.Text, ref szNewFontSetting))
            {
                this.edtPrintTotalPriceFont.Text = szNewFontSetting;
            }
        }

        private void btnBrowseFooterFont_Click(object sender, EventArgs e)
        {
            string szNewFontSetting = "";
            if (this.BrowseFontPrinterSetting(this.edtPrintFooterFont.Text, ref szNewFontSetting))
            {
                this.edtPrintFooterFont.Text = szNewFontSetting;
            }
        }

        private void btnBrowseCashChangeFont_Click(object sender, EventArgs e)
        {
            string szNewFontSetting = "";
            if (this.BrowseFontPrinterSetting(this.edtPrintCashChangeFont.Text, ref szNewFontSetting))
            {
                this.edtPrintCashChangeFont.Text = szNewFontSetting;
            }
        }

        /// <summary>
        /// Opens a font dialog preset from the current text and, on OK, writes the chosen font back
        /// into the "Name, Sizept, Style" text through the ref argument; on cancel it returns false
        /// and leaves that argument unchanged.
        /// </summary>
        private bool BrowseFontPrinterSetting(string szCurFontSetting, ref string szNewFontSetting)
        {
            FontDialog dialog = new FontDialog();
            dialog.Font = this.GetFontSettingInfo(szCurFontSetting);
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                // Size is written with its normal float text, so 15.75 becomes "15.75pt";
                // GetFontSettingInfo strips the "pt" to read it back.
                szNewFontSetting = dialog.Font.Name + ", " + dialog.Font.Size + "pt, ";
                // Only one style code is kept: bold with italic is checked first, and underline or
                // strikeout is recorded only when the font is neither bold nor italic, so a bold
                // underlined font is saved as plain bold.
                if (dialog.Font.Bold && dialog.Font.Italic)
                {
                    szNewFontSetting = szNewFontSetting + this.szAryFontStyleNum[3];
                }
                else if (dialog.Font.Bold)
                {
                    szNewFontSetting = szNewFontSetting + this.szAryFontStyleNum[1];
                }
                else if (dialog.Font.Italic)
                {
                    szNewFontSetting = szNewFontSetting + this.szAryFontStyleNum[2];
                }
                else if (dialog.Font.Underline)
                {
                    szNewFontSetting = szNewFontSetting + this.szAryFontStyleNum[4];
                }
                else if (dialog.Font.Strikeout)
                {
                    szNewFontSetting = szNewFontSetting + this.szAryFontStyleNum[5];
                }
                else
                {
                    szNewFontSetting = szNewFontSetting + this.szAryFontStyleNum[0];
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Turns a "Name, Sizept, Style" text into a Font; fields read before a failure are kept,
        /// so a text without commas gets its whole text as family name with size 16 and regular
        /// style.
        /// </summary>
        private Font GetFontSettingInfo(string szFontSetting)
        {
            // Splitting on commas leaves the leading spaces on the size and style parts;
            // float.Parse accepts the leading space, and the style part is trimmed before
            // comparison.
            string[] szFontParts = szFontSetting.Split(',');
            string familyName = "BrowalliaUPC";
            float emSize = 16f;
            FontStyle style = FontStyle.Regular;
            try
            {
                familyName = szFontParts[0];
                // Example: "Browallia New, 15.75pt, 0" gives parts "Browallia New", " 15.75pt" and
                // " 0"; removing "pt" leaves " 15.75", which parses as 15.75.
                emSize = float.Parse(szFontParts[1].Replace("pt", ""));
                // A text with only name and size is treated as regular, and a style code not found
                // in szAryFontStyleNum also falls back to regular.
                if (szFontParts.Length == 2)
                {
                    style = FontStyle.Regular;
                }
                else if (szFontParts[2].Trim() == this.szAryFontStyleNum[0])
                {
                    style = FontStyle.Regular;
                }
                else if (szFontParts[2].Trim() == this.szAryFontStyleNum[1])
                {
                    style = FontStyle.Bold;
                }
                else if (szFontParts[2].Trim() == this.szAryFontStyleNum[2])
                {
                    style = FontStyle.Italic;
                }
                else if (szFontParts[2].Trim() == this.szAryFontStyleNum[3])
                {
                    style = FontStyle.Bold | FontStyle.Italic;
                }
                else if (szFontParts[2].Trim() == this.szAryFontStyleNum[4])
                {
                    style = FontStyle.Underline;
                }
                else if (szFontParts[2].Trim() == this.szAryFontStyleNum[5])
                {
                    style = FontStyle.Strikeout;
                }
                else
                {
                    style = FontStyle.Regular;
                }
                return new Font(familyName, emSize, style);
            }
            catch (Exception)
            {
                return new Font(familyName, emSize, style);
            }
        }

        private void btnDefaultReceiptFont_Click(object sender, EventArgs e)
        {
            // The chained assignment gives all eight receipt font boxes the same text; the line
            // ratio of 0.75 equals the fallback used when saving.
            this.edtPrintFirstLineHeaderFont.Text = this.edtPrintOtherLineHeaderFont.Text = this.edtPrintHeaderDetailFont.Text = this.edtPrintTableNoFont.Text = this.edtPrintProductPaymentFont.Text = this.edtPrintTotalPriceFont.Text = this.edtPrintFooterFont.Text = this.edtPrintCashChangeFont.Text = "Browallia New, 15.75pt, 0";
            this.txtReceiptLineRatio.Text = "0.75";
        }

        private void btnSaveReceiptPrinter_Click(object sender, EventArgs e)
        {
            // Type is stored as index plus one, and the name comes from the combo for index 0 or
            // from the trimmed OPOS box otherwise, mirroring btnRefreshPrinter.
            this.xProfile.SetValue(this.szPrinterSetting, "ReceiptPrinterType", this.cbxPrinterType.SelectedIndex + 1);
            this.xProfile.SetValue(this.szPrinterSetting, "ReceiptPrinterName", (this.cbxPrinterType.SelectedIndex == 0) ? this.cbxPrinterName.Text : this.edtOPOS_PrinterName.Text.Trim());
            this.xProfile.SetValue(this.szPrinterSetting, "ReceiptPaperSize", this.numPaperSize.Value);
            this.xProfile.SetValue(this.szPrinterSetting, "ReceiptMarginLeft", this.numMarginLeft.Value);
            this.xProfile.SetValue(this.szPrinterSetting, "ReceiptMarginTop", this.numMarginTop.Value);
            this.xProfile.SetValue(this.szPrinterSetting, "PrinterFontCodePage", this.cbx_OPosFontCodePage.SelectedIndex);
            this.xProfile.SetValue(this.szPrinterSetting, "ReceiptLogoPath", this.edtReceiptLogoFileName.Text.Trim());
            FormMsgDlg dlg = new FormMsgDlg("Save Printer Setting Complete.", "Save Printer Setting Complete", eIcon.OK);
            dlg.ShowDialog(this);
        }

        private void btnSaveReceiptFont_Click(object sender, EventArgs e)
        {
            this.xProfile.SetValue(this.szPrintFontSetting, "ReceiptFirstLineHeaderFont", this.edtPrintFirstLineHeaderFont.Text);
            this.xProfile.SetValue(this.szPrintFontSetting, "ReceiptOtherLineHeaderFont", this.edtPrintOtherLineHeaderFont.Text);
            this.xProfile.SetValue(this.szPrintFontSetting, "ReceiptHeaderDetailFont", this.edtPrintHeaderDetailFont.Text);
            this.xProfile.SetValue(this.szPrintFontSetting, "ReceiptTableNoFont", this.edtPrintTableNoFont.Text);
            this.xProfile.SetValue(this.szPrintFontSetting, "ReceiptProductAndPaymentFont", this.edtPrintProductPaymentFont.Text);
            this.xProfile.SetValue(this.szPrintFontSetting, "ReceiptTotalPriceFont", this.edtPrintTotalPriceFont.Text);
            this.xProfile.SetValue(this.szPrintFontSetting, "ReceiptCashChangeFont", this.edtPrintCashChangeFont.Text);
            this.xProfile.SetValue(this.szPrintFontSetting, "ReceiptFooterFont", this.edtPrintFooterFont.Text);            

            // A ratio that does not parse is stored as 0.75, e.g. "abc" saves 0.75 while "0.8"
            // saves 0.8 (parsing follows the current culture).
            float value;
            if (!float.TryParse(this.txtReceiptLineRatio.Text, out value))
            {
                value = 0.75f;
            }
            // The line ratio is stored under the key ReceiptNextNoLine in the font section, not
            // under a key named after the ratio.
            this.xProfile.SetValue(this.szPrintFontSetting, "ReceiptNextNoLine", value);

            FormMsgDlg dlg = new FormMsgDlg("Save Receipt Font Setting Complete.", "Save Receipt Font Setting Complete", eIcon.OK);
            dlg.ShowDialog(this);
        }

        private void cbxPrinterType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same panel switch as in btnRefreshPrinter: index 0 shows the Windows printer panel,
            // any other index shows the OPOS panel.
            if (this.cbxPrinterType.SelectedIndex == 0)
            {
                this.panelPrinter.Visible = true;
                this.panelOPos.Visible = false;
            }
            else
            {
                this.panelPrinter.Visible = false;
                this.panelOPos.Visible = true;
            }
        }

        private void btnBrowseReceiptLogoFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Title = "Choose receipt logo image file name.";
            dialog.Filter = "Image Files (*.jpg;*.png;*.bmp)|*.jpg;*.png;*.bmp|All Files (*.*)|*.*";
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                this.edtReceiptLogoFileName.Text = dialog.FileName;
                // The image is made from a copy of the file's bytes, so the file is not kept open,
                // and the image it replaces is disposed.
                Image imgOld = picReceiptLogoImg.Image;
                picReceiptLogoImg.Image = Image.FromStream(new MemoryStream(File.ReadAllBytes(edtReceiptLogoFileName.Text)));
                if (imgOld != null) imgOld.Dispose();
            }
        }

        private void btnClearReceiptLogoFile_Click(object sender, EventArgs e)
        {
            // The image is disposed before the reference is cleared, so its memory is released
            // rather than left for the finalizer.
            this.edtReceiptLogoFileName.Text = "";
            if (picReceiptLogoImg.Image != null) picReceiptLogoImg.Image.Dispose();
            picReceiptLogoImg.Image = null;
        }

        /// <summary>
        /// Kitchen font browse handlers share the receipt pattern; each edits only its own text
        /// box, which btnSaveKitchenFont then stores.
        /// </summary>
        private void btnBrowseKitchenHeaderFont_Click(object sender, EventArgs e)
        {
            string szNewFontSetting = "";
            if (this.BrowseFontPrinterSetting(this.edtKitchenHeaderFont.Text, ref szNewFontSetting))
            {
                this.edtKitchenHeaderFont.Text = szNewFontSetting;
            }
        }

        private void btnBrowseKitchenTransFont_Click(object sender, EventArgs e)
        {
            string szNewFontSetting = "";
            if (this.BrowseFontPrinterSetting(this.edtKitchenTransFont.Text, ref szNewFontSetting))
            {
                this.edtKitchenTransFont.Text = szNewFontSetting;
            }
        }

        private void btnBrowseKitchenDetailFont_Click(object sender, EventArgs e)
        {
            string szNewFontSetting = "";
            if (this.BrowseFontPrinterSetting(this.edtKitchenDetailFront.Text, ref szNewFontSetting))
            {
                this.edtKitchenDetailFront.Text = szNewFontSetting;
            }
        }

        private void btnBrowseKitchenCommentFont_Click(object sender, EventArgs e)
        {
            string szNewFontSetting = "";
            if (this.BrowseFontPrinterSetting(this.edtKitchenCommentFont.Text, ref szNewFontSetting))
            {
                this.edtKitchenCommentFont.Text = szNewFontSetting;
            }
        }

        private void btnBrowseKitchenComponentFont_Click(object sender, EventArgs e)
        {
            string szNewFontSetting = "";
            if (this.BrowseFontPrinterSetting(this.edtKitchenComponentFont.Text, ref szNewFontSetting))
            {
                this.edtKitchenComponentFont.Text = szNewFontSetting;
            }
        }

        private void btnBrowseKitchenPriceSumFont_Click(object sender, EventArgs e)
        {
            string szNewFontSetting = "";
            if (this.BrowseFontPrinterSetting(this.edtKitchenPriceSumFont.Text, ref szNewFontSetting))
            {
                this.edtKitchenPriceSumFont.Text = szNewFontSetting;
            }
        }

        private void btnBrowseKitchenCustomerSumFont_Click(object sender, EventArgs e)
        {
            string szNewFontSetting = "";
            if (this.BrowseFontPrinterSetting(this.edtKitchenCustomerSumFont.Text, ref szNewFontSetting))
            {
                this.edtKitchenCustomerSumFont.Text = szNewFontSetting;
            }
        }

        private void btnSaveKitchenFont_Click(object sender, EventArgs e)
        {
            // Kitchen fonts go to the same section as the receipt fonts, kept apart only by their
            // JobOrder key prefix.
            this.xProfile.SetValue(this.szPrintFontSetting, "JobOrderHeaderFont", this.edtKitchenHeaderFont.Text);
            this.xProfile.SetValue(this.szPrintFontSetting, "JobOrderTransactionNameFont", this.edtKitchenTransFont.Text);
            this.xProfile.SetValue(this.szPrintFontSetting, "JobOrderDetailFont", this.edtKitchenDetailFront.Text);
            this.xProfile.SetValue(this.szPrintFontSetting, "JobOrderCommentFont", this.edtKitchenCommentFont.Text);
            this.xProfile.SetValue(this.szPrintFontSetting, "JobOrderComponentFont", this.edtKitchenComponentFont.Text);
            this.xProfile.SetValue(this.szPrintFontSetting, "JobOrderPriceSummaryFont", this.edtKitchenPriceSumFont.Text);
            this.xProfile.SetValue(this.szPrintFontSetting, "JobOrderCustomerSummaryFont", this.edtKitchenCustomerSumFont.Text);
            FormMsgDlg dlg = new FormMsgDlg("Save Kitchen Font Setting Complete.", "Save Kitchen Font Setting Complete", eIcon.OK);
            dlg.ShowDialog(this);
        }

        private void btnDefaultKitchenFont_Click(object sender, EventArgs e)
        {
            // Resets the seven kitchen boxes to the receipt default text; unlike the receipt
            // default it has no line ratio to reset.
            this.edtKitchenHeaderFont.Text = this.edtKitchenTransFont.Text = this.edtKitchenDetailFront.Text = this.edtKitchenCommentFont.Text = this.edtKitchenComponentFont.Text = this.edtKitchenPriceSumFont.Text = this.edtKitchenCustomerSumFont.Text = "Browallia New, 15.75pt, 0";
        }

        private void btnSaveRegionHQ_Click(object sender, EventArgs e)
        {
            string szSQL = "";
            // Only an all-blank address is refused; the value written below is the untrimmed text,
            // so surrounding spaces are kept.
            if (this.edtHQIPServer.Text.Trim() == "")
            {
                FormMsgDlg dlg = new FormMsgDlg("< HQ IP Server invalid >", "Warning!...HQ IP Server is blank.\r\n\r\nPlease check HQ IP Server", eIcon.Warning);
                dlg.ShowDialog(this);
                this.edtHQIPServer.Focus();
            }
            else
            {
                // The text is escaped with MySqlHelper.EscapeString before string.Format places it
                // inside the quoted SQL value.
                string szIPServer = MySql.Data.MySqlClient.MySqlHelper.EscapeString(this.edtHQIPServer.Text);
                // The same address is written to two tables, each time only to the row with ID 1;
                // the two statements run one after the other with no shared transaction here.
                szSQL = "UPDATE ProductRegion SET IP_Connection='{0}' WHERE RegionID=1";
                szSQL = string.Format(szSQL, szIPServer);
                dbFunc.sqlExecute(szSQL, conn);
                szSQL = "UPDATE ProductLevel SET IPAddress='{0}' WHERE ProductLevelID=1";
                szSQL = string.Format(szSQL, szIPServer);
                dbFunc.sqlExecute(szSQL, conn);
                FormMsgDlg dlg = new FormMsgDlg("Save complete.", "Save HQ IP Server Complete", eIcon.OK);
                dlg.ShowDialog(this);
            }
        }

        private void tblEDC_BeginEditing(object sender, CellEditEventArgs e)
        {
            // Only combo editors are refilled; BeginUpdate and EndUpdate bracket the change so the
            // table redraws once.
            if (e.Editor is ComboBoxCellEditor)
            {
                this.tblEDC.BeginUpdate();
                // Column 4 is the COM port column; its list is cleared first so repeated edits do
                // not add the entries twice, then refilled with 51 entries from "COM : 0" to "COM
                // : 50".
                if (e.Column == 4)
                {
                    ((ComboBoxCellEditor)e.Editor).Items.Clear();
                    for (int i = 0; i <= 50; i++)
                    {
                        ((ComboBoxCellEditor)e.Editor).Items.Add("COM : " + i);
                    }
                }
                this.tblEDC.EndUpdate();
            }
        }

        private void chkCheckHQConnThread_CheckedChanged(object sender, EventArgs e)
        {
            // The interval combo is usable only while its check box is ticked; the next handler
            // does the same for the auto-lock interval.
            this.cbxIntervalCheckHQConnThread.Enabled = this.chkCheckHQConnThread.Checked;
        }

        private void chkAutoLockScreen_CheckedChanged(object sender, EventArgs e)
        {
            this.cbxIntervalAutoLockScreen.Enabled = this.chkAutoLockScreen.Checked;
        }

        private void tblEDC_CellButtonClicked(object sender, CellButtonEventArgs e)
        {
            // Column 4 button opens a port picker; the chosen number is kept both as cell text
            // "COM : n" and as the row Tag "n", which btnSaveDisplayPort saves.
            if (e.Column == 4)
            {
                string tag = (string)this.tblEDC.TableModel.Rows[e.Cell.Row.Index].Tag;
                // A row without a Tag starts the picker at port 1; Tags set here are always plain
                // digit text, so int.Parse succeeds on them.
                tag = tag == null ? "1" : tag;
                FormSelectComPort port = new FormSelectComPort(int.Parse(tag));
                if (port.ShowDialog(this) == DialogResult.OK)
                {
                    int iComPort = port.iComPort;
                    this.tblEDC.TableModel.Rows[e.Cell.Row.Index].Cells[4].Text = "COM : " + iComPort;
                    this.tblEDC.TableModel.Rows[e.Cell.Row.Index].Tag = iComPort.ToString();
                }
            }
        }

        private void btnTestPoleDisplay_Click(object sender, EventArgs e)
        {
            // Index 3 tests through OPOS device 100, claiming it, sending the text and releasing
            // it in that order.
            if (this.cbxPoleDisplayType.SelectedIndex == 3)
            {
                HardwareOPOS.ClaimPoleDisplay(100);
                HardwareOPOS.SendPoleDiplayText(100, this.edtPoleDefaultText.Text, "Pole Display Testing");
                HardwareOPOS.ReleaseClaimPoleDisplay(100);
            }
            else
            {
                // A port number of 0 means no serial port is set, so the test does nothing.
                if (this.numPoleDisplayPort.Text == "0")
                {
                    return;
                }
                try
                {
                    // Port 3 gives the name "COM3"; baud rate text that is not a number throws and
                    // is reported by the catch below.
                    sPort.PortName = "COM" + this.numPoleDisplayPort.Text;
                    sPort.BaudRate = int.Parse(this.cbxPoleBaudRate.Text);
                    sPort.Open();
                    // Order on the open port: hide cursor, overwrite mode, clear screen, then the
                    // text; each helper writes to sPort and so requires it to be open.
                    this.DisplayHideCursor();
                    this.SetOverwriteMode();
                    this.PoleClearScreen();
                    ASCIIEncoding encoding = new ASCIIEncoding();
                    // ASCIIEncoding turns characters outside ASCII into '?', so only plain ASCII
                    // text shows as typed.
                    byte[] bytes = encoding.GetBytes(this.edtPoleDefaultText.Text);
                    sPort.Write(bytes, 0, bytes.Length);
                    // A 10 ms pause after the text, before the port is closed, as after each
                    // command.
                    Thread.Sleep(10);
                    sPort.Close();
                }
                catch (Exception exception)
                {
                    // The port is closed in the catch as well, so a failed test leaves sPort ready
                    // for the next attempt.
                    sPort.Close();
                    FormMsgDlg dlg = new FormMsgDlg("Error! Pole Display", exception.Message, eIcon.Error);
                    dlg.ShowDialog(this);
                }
            }
        }

        private void PoleClearScreen()
        {
            ASCIIEncoding encoding = new ASCIIEncoding();
            // Writes the single byte made from code 12; the count of 1 sends only that byte.
            sPort.Write(encoding.GetBytes(this.GenHexChar(12).ToString()), 0, 1);
            Thread.Sleep(10);
        }

        /// <summary>
        /// Turns a code into a one-character text for building commands; with ASCIIEncoding codes
        /// above 127 are sent as '?'.
        /// </summary>
        private char GenHexChar(int ch)
        {
            return (char)ch;
        }

        /// <summary>
        /// Sends the three bytes 0x1F, 0x43, 0x1F in one write, then pauses 10 ms.
        /// </summary>
        private void DisplayHideCursor()
        {
            string szCommand = "";
            szCommand = szCommand + this.GenHexChar(0x1F).ToString();
            szCommand = szCommand + this.GenHexChar(0x43).ToString();
            szCommand = szCommand + this.GenHexChar(0x1F).ToString();
            ASCIIEncoding encoding = new ASCIIEncoding();
            byte[] bytes = encoding.GetBytes(szCommand);
            sPort.Write(bytes, 0, bytes.Length);
            Thread.Sleep(10);
        }

        /// <summary>
        /// Sends the two bytes 0x1F, 0x01 in one write, then pauses 10 ms.
        /// </summary>
        private void SetOverwriteMode()
        {
            string szCommand = "";
            szCommand = szCommand + this.GenHexChar(0x1F).ToString();
            szCommand = szCommand + this.GenHexChar(1).ToString();
            ASCIIEncoding encoding = new ASCIIEncoding();
            byte[] bytes = encoding.GetBytes(szCommand);
            sPort.Write(bytes, 0, bytes.Length);
            Thread.Sleep(10);
        }

        /// <summary>
        /// Indexes 3, 4 and 5 open the drawer through OPOS with device numbers 100, 101 and 102.
        /// Each claim is released right after the open command.
        /// </summary>
        private void btnOpenDrawer_Click(object sender, EventArgs e)
        {
            if (this.cbxDrawerPortType.SelectedIndex == 3)
            {
                HardwareOPOS.ClaimCashDrawer(100);
                HardwareOPOS.SendCmdOpenCashDrawer(100);
                HardwareOPOS.ReleaseClaimCashDrawer(100);
            }
            else if (this.cbxDrawerPortType.SelectedIndex == 4)
            {
                HardwareOPOS.ClaimCashDrawer(101);
                HardwareOPOS.SendCmdOpenCashDrawer(101);
                HardwareOPOS.ReleaseClaimCashDrawer(101);
            }
            else if (this.cbxDrawerPortType.SelectedIndex == 5)
            {
                HardwareOPOS.ClaimCashDrawer(102);
                HardwareOPOS.SendCmdOpenCashDrawer(102);
                HardwareOPOS.ReleaseClaimCashDrawer(102);
            }
            else if (this.cbxDrawerPortType.SelectedIndex == 6)
            {
                // Index 6 drives the drawer through a native library; a handle of 0 means loading
                // failed, and only a message is shown. Indexes 0 to 2 do nothing in this handler.
                int hModule = LibCashDrawer.LoadLibrary("G615-CD-Interface.dll");
                if (hModule == 0)
                {
                    MessageBox.Show("Cannot load dll G615-CD-Interface.dll");
                }
                else
                {
                    // Each function is looked up by export name and wrapped in a delegate of the
                    // matching callback type before it is called.
                    IntPtr ptrInitial = LibCashDrawer.GetProcAddress(hModule, "C615CD_Initial");
                    C615CD_Initial_CallBack initial = (C615CD_Initial_CallBack)Marshal.GetDelegateForFunctionPointer(ptrInitial, typeof(C615CD_Initial_CallBack));
                    initial();
                    IntPtr ptrSet1stCashDrawer = LibCashDrawer.GetProcAddress(hModule, "C615CD_Set1stCashDrawer");
                    C615CD_Set1stCashDrawer_CallBack set1stCashDrawer = (C615CD_Set1stCashDrawer_CallBack)Marshal.GetDelegateForFunctionPointer(ptrSet1stCashDrawer, typeof(C615CD_Set1stCashDrawer_CallBack));
                    // The first drawer line is set high, held for 500 ms, then set low, before the
                    // library is released and freed.
                    bool bHigh = true;
                    set1stCashDrawer(ref bHigh);
                    Thread.Sleep(500);
                    bHigh = false;
                    set1stCashDrawer(ref bHigh);
                    IntPtr ptrRelease = LibCashDrawer.GetProcAddress(hModule, "C615CD_Release");
                    C615CD_Release_CallBack release = (C615CD_Release_CallBack)Marshal.GetDelegateForFunctionPointer(ptrRelease, typeof(C615CD_Release_CallBack));
                    release();
                    // FreeLibrary comes after the release call so the library stays loaded while
                    // its functions run.
                    LibCashDrawer.FreeLibrary(hModule);
                }
            }
        }

        private void btnGetDigitalScale_Click(object sender, EventArgs e)
        {
            // Opens the scale dialog modally; nothing is read back from it.
            FormDigitalScale scale = new FormDigitalScale();
            scale.ShowDialog(this);
        }

        private void btnSetDefHeightAlertPrinter_Click(object sender, EventArgs e)
        {
            // These default buttons only set the control; the value is stored only by whichever
            // save routine reads it.
            this.numHeightAlertPrinter.Value = 36;
        }

        private void btnSetDefPingPort_Click(object sender, EventArgs e)
        {
            this.numChkPingPort.Value = 80;
        }

        private void btnSaveSecondDisplay_Click(object sender, EventArgs e)
        {
            // The video radio maps to mode 0 and every other choice to 1.
            this.xProfile.SetValue(this.szSecDisplaySetting, "SecondDisplayMode", this.rbDisplayVideo.Checked ? 0 : 1);
            this.xProfile.SetValue(this.szSecDisplaySetting, "TimeShowImage", this.numSecShowImage.Value);
            // The color is stored as a signed ARGB integer taken from the box's BackColor; opaque
            // white, for example, is saved as -1.
            this.xProfile.SetValue(this.szSecDisplaySetting, "BackgroundColor", this.txtBkSecDisplayColor.BackColor.ToArgb());
            var dlg = new FormMsgDlg("Save Second Display Setting Complete.", "Save Second Display Setting Complete.", eIcon.OK);
            dlg.ShowDialog(this);
        }

        private void btnRunPreviewSecDisplay_Click(object sender, EventArgs e)
        {
        }

        private void btnSaveInterfacePMS_Click(object sender, EventArgs e)
        {
            // As elsewhere, the interface type is stored as index plus one.
            this.xProfile.SetValue(this.szInterfacePMSSetting, "HotelInterfaceType", this.cbxHotelInterfaceType.SelectedIndex + 1);
            this.xProfile.SetValue(this.szInterfacePMSSetting, "HotelPMSIPAddress", this.edtHotelPMSIPAddress.Text);
            this.xProfile.SetValue(this.szInterfacePMSSetting, "HotelPMSPort", this.numHotelPMSPort.Value);
            var dlg = new FormMsgDlg("Save Interface PMS Setting Complete.", "Save Interface PMS Setting Complete.", eIcon.OK);
            dlg.ShowDialog(this);
        }

        private void btnDefFtpPort_Click(object sender, EventArgs e)
        {
            this.numFtpPort.Value = 21;
        }

        private void chkUseFtpSecure_CheckedChanged(object sender, EventArgs e)
        {
            // Only the browse button follows the check box; the clear button and the stored file
            // name are not affected.
            this.btnBrowseCertFile.Enabled = this.chkUseFtpSecure.Checked;
        }

        private void btnBrowseCertFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Title = "Choose certificate file name.";
            dialog.Filter = "Certificate Files (*.cer)|*.cer|All Files (*.*)|*.*";
            // The dialog starts in the program's folder, and only the file name without its folder
            // is kept, so the certificate is expected to sit next to the program.
            dialog.InitialDirectory = Path.GetDirectoryName(Application.ExecutablePath);
            if (dialog.ShowDialog(this) == DialogResult.OK)
                this.edtFtpsCertFile.Text = Path.GetFileName(dialog.FileName);
        }

        private void btnClearCertFile_Click(object sender, EventArgs e)
        {
            this.edtFtpsCertFile.Text = "";
        }

        private void txtBkSecDisplayColor_Click(object sender, EventArgs e)
        {
            // Places the palette right of the box's middle and 50 pixels below it, in form
            // coordinates: Left 100, Width 60, Top 200, Height 20 give (150, 270) before
            // conversion to screen coordinates.
            Point pos = new Point(this.txtBkSecDisplayColor.Left + 20 + this.txtBkSecDisplayColor.Width / 2,
                                  this.txtBkSecDisplayColor.Top + this.txtBkSecDisplayColor.Height + 50);
            pos = this.PointToScreen(pos);
            ColorPaletteDialog palete = new ColorPaletteDialog(pos.X, pos.Y);
            palete.ShowDialog();
            if (palete.DialogResult == DialogResult.OK)
            {
                // BackColor is what btnSaveSecondDisplay stores; the ARGB text only shows the same
                // number.
                Color color = palete.Color;
                this.txtBkSecDisplayColor.BackColor = color;
                this.txtBkSecDisplayColor.Text = color.ToArgb().ToString();
                this.Invalidate();
            }
            // The palette is disposed after its color is read, whatever the result.
            palete.Dispose();
        }

        private void cmdSetWebServiceCertificate_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Title = "Choose certificate file name.";
            dialog.Filter = "Certificate Files (*.cer)|*.cer|All Files (*.*)|*.*";
            dialog.InitialDirectory = Path.GetDirectoryName(Application.ExecutablePath);
            // Unlike the FTPS certificate, the full path is kept here.
            if (dialog.ShowDialog(this) == DialogResult.OK)
                this.txtWebServiceCertificate.Text = dialog.FileName;
        }

        private void cmdClearWebServiceCertificate_Click(object sender, EventArgs e)
        {
            this.txtWebServiceCertificate.Text = "";
        }

        /// <summary>
        /// Designer-pattern dispose: owned components are disposed only when called with disposing
        /// true, and the base form is always disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
