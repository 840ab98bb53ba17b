/*
 * Loads this front-end configuration form from an XML profile, lets the user connect to a MySQL
 * database to pick shop, computer and region, and writes the edited values back.
 * LoadXmlConfigSetting copies each profile key into a control, and the two save handlers copy
 * controls back into the same keys, so a key's load and save mapping must change together.
 * btnConnectDb_Click needs ConnectDatabase to succeed first, because the list handlers and
 * LoadPayTypeEDCInfo then query through the shared conn and dbFunc. The bFirst flag is set while
 * the lists are rebound, so their SelectedIndexChanged handlers do not overwrite the ID text
 * boxes. The folder browse handlers add a trailing backslash and collapse doubled backslashes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using XPTable.Editors;
using XPTable.Models;
using System.IO.Ports;
using POSMySQL;
using POSMySQL.POSControl;
using AMS.Profile;
using System.IO;
using MySql.Data;
using MySql.Data.MySqlClient;
using System.Media;
using System.Management;

namespace pRoMiSeFrontConfig
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Fills every control from the profile, using the third argument of each GetValue as the
        /// default when a key is absent. Several combo boxes store a 1-based value that becomes a
        /// 0-based SelectedIndex by subtracting 1. Numeric boxes take the stored int, and a value
        /// outside a NumericUpDown's Minimum..Maximum makes the assignment throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        private void LoadXmlConfigSetting()
        {
            // Points the working directory at the executable's folder, so a relative
            // szConfigXmlFileName is resolved next to the program rather than wherever it was
            // started from.
            Environment.CurrentDirectory = Path.GetDirectoryName(Application.ExecutablePath);
            // Assigning the file name here must come before any GetValue call, since every read
            // below goes through xProfile.
            xProfile.Name = szConfigXmlFileName;
            // FRONT SETTING
            edtIPAddress.Text = xProfile.GetValue(szFrontSetting, "IPAddress", "");
            edtDatabase.Text = xProfile.GetValue(szFrontSetting, "DBName", "");
            // IDs are kept as text in these boxes. The connect and save handlers later parse them
            // back, so they should hold digits only.
            txtShopID.Text = xProfile.GetValue(szFrontSetting, "ShopID", 0).ToString();
            txtComputerID.Text = xProfile.GetValue(szFrontSetting, "ComputerID", 0).ToString();
            edtFrontSysFolder.Text = xProfile.GetValue(szFrontSetting, "pRoMiSeFrontSysFolder", "");
            edtLogoLinkWebUrl.Text = xProfile.GetValue(szFrontSetting, "LogoLinkWebUrl", "");
            // WebBrowserType is stored as the 0-based index itself, unlike most combo values here.
            // btnSaveDatabase_Click writes SelectedIndex back unchanged.
            cbxWebBrowserType.SelectedIndex = xProfile.GetValue(szFrontSetting, "WebBrowserType", 1);

            numWebServiceInterval.Value = xProfile.GetValue(szFrontSetting, "Interval", 30); // Interval
            edtWebServiceUrl.Text = xProfile.GetValue(szFrontSetting, "URLWebservice", "");
            edtCrmServiceUrl.Text = xProfile.GetValue(szFrontSetting, "CRMWebservice", "");
            edtVoucherServiceUrl.Text = xProfile.GetValue(szFrontSetting, "VoucherWebservice", "");
            edtLoyaltyServiceUrl.Text = xProfile.GetValue(szFrontSetting, "LoyaltyWebService", "");
            txtWebServiceCertificate.Text = xProfile.GetValue(szFrontSetting, "WebServiceCertificateFile", "");
            // Any nonzero value counts as checked for these flags. Lines such as the HQ check and
            // auto-expand below test for exactly 1, so a stored 2 would read as checked here but
            // unchecked there.
            chkFrontWriteLogFile.Checked = (xProfile.GetValue(szFrontSetting, "FrontWriteLogFile", 0) == 0) ? false : true;
            chkWebServiceShowExitMenu.Checked = (xProfile.GetValue(szFrontSetting, "WebServiceShowExitMenu", 0) == 0) ? false : true;
            chkWebServiceAutoCloseProgram.Checked = (xProfile.GetValue(szFrontSetting, "WebServiceAutoCloseProgram", 0) == 0) ? false : true;

            chkCheckHQConnThread.Checked = (xProfile.GetValue(szFrontSetting, "CheckHQConnectionThread", 1) == 1);
            {
                // Stored as a 1-based choice. For example, the default 3 selects index 2, and 0 or
                // a negative value is raised to 1 and selects index 0. Saving adds 1 back.
                int iVal = xProfile.GetValue(szFrontSetting, "IntervalCheckHQConnectionThread", 3);
                if (iVal <= 0) iVal = 1;
                cbxIntervalCheckHQConnThread.SelectedIndex = iVal - 1;
                // The interval list is only enabled while its checkbox is ticked, matching the
                // checkbox state just loaded.
                cbxIntervalCheckHQConnThread.Enabled = chkCheckHQConnThread.Checked;
            }

            // AUTO LOCK SCREEN
            chkAutoLockScreen.Checked = (xProfile.GetValue(szFrontSetting, "AutoLockScreenWhenIdle", 0) == 0) ? false : true;
            // Default 5 selects index 4. Unlike the HQ interval above, there is no lower bound
            // here, so the stored value is used as read.
            cbxIntervalAutoLockScreen.SelectedIndex = xProfile.GetValue(szFrontSetting, "IntervalAutoLockScreenWhenIdle", 5) - 1;
            cbxIntervalAutoLockScreen.Enabled = chkAutoLockScreen.Checked;

            // OPTIMIZE MODE
            chkOptimizeMode.Checked = (xProfile.GetValue(szFrontSetting, "OptimizeMode", 0) == 0) ? false : true;
            // Defaults to checked, because the default 1 passes the == 1 test.
            chkAutoExpandMenuItem.Checked = xProfile.GetValue(szFrontSetting, "AutoExpandMenuItem", 1) == 1;
            chkShowConfirmShutdownWhenEndDay.Checked = (xProfile.GetValue(szFrontSetting, "ShowConfirmShutdownWhenEndDay", 0) == 0) ? false : true;
            // DATASYNC SETTING
            txtRegionID.Text = xProfile.GetValue(szManageDataSetting, "RegionID", 0).ToString();
            edtExchangeDataFolder.Text = xProfile.GetValue(szManageDataSetting, "ExchangeDirectory", "");
            edtBackupDatabaseFolder.Text = xProfile.GetValue(szManageDataSetting, "BackupDatabaseFolder", "");
            edtBackupDatabaseFolder2.Text = xProfile.GetValue(szManageDataSetting, "BackupDatabaseOtherFolder", "");
            // Reads MaxFileDayInBackup into the backup settings. From here to the FTP block, the
            // values come from szManageDataSetting rather than szFrontSetting, and
            // btnSaveManageData_Click writes the same keys back.
            numMaxDaysBackupData.Value = xProfile.GetValue(szManageDataSetting, "MaxFileDayInBackup", 0);
            edtExportDataType.Text = xProfile.GetValue(szManageDataSetting, "ExportDataType", "");
            chkBackupDatabase.Checked = (xProfile.GetValue(szManageDataSetting, "BackupDatabase", 0) == 0) ? false : true;
            chkClearDatabase.Checked = (xProfile.GetValue(szManageDataSetting, "ClearDatabase", 0) == 0) ? false : true;
            // Default keeps 90 days of data when the key is missing.
            numDaysKeepData.Value = xProfile.GetValue(szManageDataSetting, "NumberDayForKeepData", 90);
            numChkPingPort.Value = xProfile.GetValue(szManageDataSetting, "CheckPingPort", 80);
            numPingTimeSec.Value = xProfile.GetValue(szManageDataSetting, "PingTimeSec", 5);
            numTotalPingTimes.Value = xProfile.GetValue(szManageDataSetting, "TotalPingTimes", 5);
            numPingPassTimes.Value = xProfile.GetValue(szManageDataSetting, "PingPassTimes", 3);
            numFtpRetryTimes.Value = xProfile.GetValue(szManageDataSetting, "FtpRetryTimes", 3);
            edtLocalServerIPAddress.Text = xProfile.GetValue(szManageDataSetting, "LocalServerIPAddress", "");
            // AutoGetFtpFilesWhenLogin defaults to on and AutoStartMySqlGuard defaults to off.
            // Both are checked only when the stored value is exactly 1.
            chkAutoGetFtpFilesWhenLogin.Checked = (xProfile.GetValue(szManageDataSetting, "AutoGetFtpFilesWhenLogin", 1) == 1);
            chkAutoStartMySqlGuard.Checked = (xProfile.GetValue(szManageDataSetting, "AutoStartMySqlGuard", 0) == 1);
            numHeightAlertPrinter.Value = xProfile.GetValue(szManageDataSetting, "HeightAlertPrinter", 36);
            numFtpPort.Value = xProfile.GetValue(szManageDataSetting, "NetLinkFtpPort", 21);
            {
                int iNetLinkFtpMode = xProfile.GetValue(szManageDataSetting, "NetLinkFtpMode", 0); // 0=Passive, 1=Active
                // Any nonzero mode selects the active radio button, but saving writes only 0 or 1.
                if (iNetLinkFtpMode == 0)
                    rbPassiveFtpMode.Checked = true;
                else
                    rbActiveFtpMode.Checked = true;
                chkUseFtpSecure.Checked = (xProfile.GetValue(szManageDataSetting, "NetLinkUseFtpSecure", 0) == 1);
                edtFtpsCertFile.Text = xProfile.GetValue(szManageDataSetting, "NetLinkFtpsCertFile", "");
                // The certificate browse button follows the secure-FTP checkbox, the same way the
                // interval lists follow their checkboxes.
                btnBrowseCertFile.Enabled = chkUseFtpSecure.Checked;
            }
            // PRINTER SETTING
            cbxPrinterType.SelectedIndex = xProfile.GetValue(szPrinterSetting, "ReceiptPrinterType", 1) - 1;
            // The receipt printer section is read from szPrinterSetting. Paper size defaults to 62
            // and both margins default to 0.
            numPaperSize.Value = xProfile.GetValue(szPrinterSetting, "ReceiptPaperSize", 62);
            numMarginLeft.Value = xProfile.GetValue(szPrinterSetting, "ReceiptMarginLeft", 0);
            numMarginTop.Value = xProfile.GetValue(szPrinterSetting, "ReceiptMarginTop", 0);
            edtReceiptLogoFileName.Text = xProfile.GetValue(szPrinterSetting, "ReceiptLogoPath", "");
            // The logo is loaded only when the file exists, so a stale path leaves the preview
            // empty instead of throwing. As in the browse handler, the file is not kept open and
            // the image it replaces is disposed.
            Image imgOld = picReceiptLogoImg.Image;
            // The bytes are read into a MemoryStream so the file is not held open while the image
            // is shown.
            if (File.Exists(edtReceiptLogoFileName.Text))
                picReceiptLogoImg.Image = Image.FromStream(new MemoryStream(File.ReadAllBytes(edtReceiptLogoFileName.Text)));
            else
                picReceiptLogoImg.Image = null;
            // The old image is disposed only after the box has its new image, so the control never
            // shows a disposed one.
            if (imgOld != null) imgOld.Dispose();
            // Index 0 shows panelPrinter and hides panelOPos. Any other printer type shows
            // panelOPos, and the same ReceiptPrinterName key goes into edtOPOS_PrinterName instead
            // of cbxPrinterName.
            if (cbxPrinterType.SelectedIndex == 0)
            {
                panelPrinter.Visible = true;
                panelOPos.Visible = false;
                // The Simple style lets the name from the profile be shown as free text, even if
                // it is not among the list items.
                cbxPrinterName.DropDownStyle = ComboBoxStyle.Simple;
                cbxPrinterName.Text = xProfile.GetValue(szPrinterSetting, "ReceiptPrinterName", "");
            }
            else
            {
                panelPrinter.Visible = false;
                panelOPos.Visible = true;
                edtOPOS_PrinterName.Text = xProfile.GetValue(szPrinterSetting, "ReceiptPrinterName", "");
            }
            // The code page is stored as a 0-based index, with no offset.
            cbx_OPosFontCodePage.SelectedIndex = xProfile.GetValue(szPrinterSetting, "PrinterFontCodePage", 0);

            //PRINTER FONT SETTING
            string szDefaultFontReceipt = "Browallia New, 15.75pt, 0";
            // Every receipt and job-order font field uses the same default string of name, size
            // and style. The fields hold text, not Font objects.
            edtPrintFirstLineHeaderFont.Text = xProfile.GetValue(szPrintFontSetting, "ReceiptFirstLineHeaderFont", szDefaultFontReceipt);
            edtPrintOtherLineHeaderFont.Text = xProfile.GetValue(szPrintFontSetting, "ReceiptOtherLineHeaderFont", szDefaultFontReceipt);
            edtPrintHeaderDetailFont.Text = xProfile.GetValue(szPrintFontSetting, "ReceiptHeaderDetailFont", szDefaultFontReceipt);
            edtPrintTableNoFont.Text = xProfile.GetValue(szPrintFontSetting, "ReceiptTableNoFont", szDefaultFontReceipt);
            edtPrintProductPaymentFont.Text = xProfile.GetValue(szPrintFontSetting, "ReceiptProductAndPaymentFont", szDefaultFontReceipt);
            edtPrintTotalPriceFont.Text = xProfile.GetValue(szPrintFontSetting, "ReceiptTotalPriceFont", szDefaultFontReceipt);
            edtPrintCashChangeFont.Text = xProfile.GetValue(szPrintFontSetting, "ReceiptCashChangeFont", szDefaultFontReceipt);
            edtPrintFooterFont.Text = xProfile.GetValue(szPrintFontSetting, "ReceiptFooterFont", szDefaultFontReceipt);
            // JobOrder
            edtKitchenHeaderFont.Text = xProfile.GetValue(szPrintFontSetting, "JobOrderHeaderFont", szDefaultFontReceipt);
            edtKitchenTransFont.Text = xProfile.GetValue(szPrintFontSetting, "JobOrderTransactionNameFont", szDefaultFontReceipt);
            edtKitchenDetailFront.Text = xProfile.GetValue(szPrintFontSetting, "JobOrderDetailFont", szDefaultFontReceipt);
            edtKitchenCommentFont.Text = xProfile.GetValue(szPrintFontSetting, "JobOrderCommentFont", szDefaultFontReceipt);
            edtKitchenComponentFont.Text = xProfile.GetValue(szPrintFontSetting, "JobOrderComponentFont", szDefaultFontReceipt);
            edtKitchenPriceSumFont.Text = xProfile.GetValue(szPrintFontSetting, "JobOrderPriceSummaryFont", szDefaultFontReceipt);
            edtKitchenCustomerSumFont.Text = xProfile.GetValue(szPrintFontSetting, "JobOrderCustomerSummaryFont", szDefaultFontReceipt);
            // The line ratio is kept as a string with default "0.75", so the profile value is
            // shown without being parsed.
            txtReceiptLineRatio.Text = xProfile.GetValue(szPrintFontSetting, "ReceiptNextNoLine", "0.75");

            // DISPLAY PORT SETTING
            cbxDrawerPortType.SelectedIndex = xProfile.GetValue(szDisplayPortSetting, "DrawerSerialPortType", 1) - 1;
            numDrawerPort.Value = xProfile.GetValue(szDisplayPortSetting, "DrawerPort", 0);
            // The baud rate is stored as an int and put into the combo box as text. So a rate that
            // is not in the list still appears, for example 9600 shows as "9600".
            cbxDrawerBaudRate.Text = xProfile.GetValue(szDisplayPortSetting, "DrawerBaudRate", 9600).ToString();

            cbxPoleDisplayType.SelectedIndex = xProfile.GetValue(szDisplayPortSetting, "SerialPortType", 1) - 1;
            numPoleDisplayPort.Value = xProfile.GetValue(szDisplayPortSetting, "PoleDisplayPort", 0);
            numPoleDisplayLine.Value = xProfile.GetValue(szDisplayPortSetting, "PoleDisplayNoLine", 0);
            edtPoleDefaultText.Text = xProfile.GetValue(szDisplayPortSetting, "PoleDisplayDefaultDisplayText", "");
            cbxPoleBaudRate.Text = xProfile.GetValue(szDisplayPortSetting, "PoleDisplayBaudRate", 9600).ToString();

            // Port numbers default to 0, except SatisfyComPort, which defaults to 5.
            numSatisfyComPort.Value = xProfile.GetValue(szDisplayPortSetting, "SatisfyComPort", 5);
            edtIPSecondDisplay.Text = xProfile.GetValue(szDisplayPortSetting, "IPSecondDisplay", "");
            numDigitalScaleComPort.Value = xProfile.GetValue(szDisplayPortSetting, "DigitalScalePort", 0);

            // EDC settings come from their own section. The async flag treats any nonzero value as
            // on, and the timeout defaults to 60 seconds.
            chkUseEdcASyncMode.Checked = (xProfile.GetValue(szBankEDCSetting, "UseEdcASyncMode", 0) == 0) ? false : true;
            numEdcTimeOutSec.Value = xProfile.GetValue(szBankEDCSetting, "EdcTimeOutSec", 60);

            // Mode 0 selects video and any other value selects image. Both radio buttons are set
            // explicitly, so neither is left from an earlier load.
            if (xProfile.GetValue(szSecDisplaySetting, "SecondDisplayMode", 0) == 0)
            {
                rbDisplayVideo.Checked = true;
                rbDisplayImage.Checked = false;
            }
            else
            {
                rbDisplayVideo.Checked = false;
                rbDisplayImage.Checked = true;
            }
            numSecShowImage.Value = xProfile.GetValue(szSecDisplaySetting, "TimeShowImage", 10);

            // The color is kept as a signed ARGB int. The unchecked cast turns 0xFFFFFFFF into -1,
            // which Color.FromArgb reads as opaque white, so the text box then shows "-1".
            int iBackgroundRGB = xProfile.GetValue(szSecDisplaySetting, "BackgroundColor", unchecked((int)0xFFFFFFFF));
            txtBkSecDisplayColor.BackColor = Color.FromArgb(iBackgroundRGB);
            txtBkSecDisplayColor.Text = iBackgroundRGB.ToString();
            // The hotel interface type is 1-based, and the PMS port defaults to 0.
            cbxHotelInterfaceType.SelectedIndex = xProfile.GetValue(szInterfacePMSSetting, "HotelInterfaceType", 1) - 1;
            edtHotelPMSIPAddress.Text = xProfile.GetValue(szInterfacePMSSetting, "HotelPMSIPAddress", "");
            numHotelPMSPort.Value = xProfile.GetValue(szInterfacePMSSetting, "HotelPMSPort", 0);
        }

        #region - DataAccess Logic(MySQL)
        /// <summary>
        /// Returns 0 for empty or non-numeric text, because TryParse leaves its out value at 0 on
        /// failure. For example, "12a" gives 0 and " 7 " gives 7. The SQL built below therefore
        /// always gets an integer, never the raw box text.
        /// </summary>
        private static int ParseIdValue(string szValue)
        {
            int iValue;
            int.TryParse(szValue, out iValue);
            return iValue;
        }
        /// <summary>
        /// Connects, then fills the shop, computer and region lists, the HQ address and the EDC
        /// table. All steps run while bFirst is true.
        /// </summary>
        private void btnConnectDb_Click(object sender, EventArgs e)
        {
            // On failure ConnectDatabase has already reported the error and disabled the dependent
            // controls, so nothing here should run.
            if (!ConnectDatabase())
                return;

            // Setting DataSource and SelectedValue below raises SelectedIndexChanged. bFirst makes
            // those handlers return early, so the IDs loaded from the profile are kept and not
            // replaced by the first list row.
            bFirst = true;
            cbxShopName.Enabled = cbxComputerName.Enabled =
                cbxRegionName.Enabled = grpShopType.Enabled = true;

            // Only non-deleted shop rows that are not master shops are offered. ProductLevelID is
            // the value copied into txtShopID.
            string szSQL = "SELECT * FROM ProductLevel WHERE IsShop=1 AND Deleted=0 AND MasterShop=0";
            DataTable dt1 = dbFunc.List(szSQL, conn);
            cbxShopName.DataSource = dt1;
            cbxShopName.DisplayMember = "ProductLevelName";
            cbxShopName.ValueMember = "ProductLevelID";

            // The computer list is limited to computers linked through ComputerAccess to the shop
            // ID currently in the text box, not the shop selected in the list.
            szSQL = "SELECT * FROM ComputerName A JOIN ComputerAccess B ON A.ComputerID=B.ComputerID WHERE A.Deleted=0 AND A.ComputerType=0 AND B.ProductLevelID=" + ParseIdValue(txtShopID.Text);
            DataTable dt2 = dbFunc.List(szSQL, conn);
            cbxComputerName.DataSource = dt2;
            cbxComputerName.DisplayMember = "ComputerName";
            cbxComputerName.ValueMember = "ComputerID";
            // SelectedValue is matched against the ComputerID column. If no row has that ID,
            // nothing in the list matches it.
            cbxComputerName.SelectedValue = ParseIdValue(txtComputerID.Text);

            // GET REGION LIST
            szSQL = "SELECT * FROM ProductRegion WHERE RegionID > 1";
            DataTable dt3 = dbFunc.List(szSQL, conn);
            cbxRegionName.DataSource = dt3;
            cbxRegionName.DisplayMember = "RegionName";
            cbxRegionName.ValueMember = "RegionID";
            cbxRegionName.SelectedValue = ParseIdValue(txtRegionID.Text);

            // GET REGION HQ INFO
            szSQL = "SELECT * FROM ProductRegion WHERE RegionID=1";
            DataTable dt4 = dbFunc.List(szSQL, conn);
            // A NULL IP_Connection is shown as an empty string, not the text of DBNull.
            edtHQIPServer.Text = dt4.Rows[0]["IP_Connection"] == DBNull.Value ? "" : dt4.Rows[0]["IP_Connection"].ToString();
            // The HQ address box and its save button are only usable once connected.
            // ConnectDatabase turns them back off if a later connect fails.
            edtHQIPServer.ReadOnly = false;
            btnSaveRegionHQ.Enabled = true;
            btnDataTypeDetail.Enabled = true;

            LoadPayTypeEDCInfo();

            // SET SHOP TYPE
            cbxShopName.SelectedValue = ParseIdValue(txtShopID.Text);
            szSQL = "SELECT ConnectionType FROM ProductRegion WHERE RegionID=" + ParseIdValue(txtRegionID.Text);
            DataTable dt5 = dbFunc.List(szSQL, conn);
            // If the region has no row, 99 is used, which picks stand-alone. A row whose
            // ConnectionType is not an integer makes int.Parse throw.
            int iConnectionType = (dt5.Rows.Count == 0) ? 99 : int.Parse(dt5.Rows[0]["ConnectionType"].ToString());
            if (iConnectionType == 99) // STAND ALONE
                rbShopTypeStandAlone.Checked = true;
            else
                rbShopTypeHqBranch.Checked = true;

            // The handlers react to user selections again only from this point.
            bFirst = false;
        }
        /// <summary>
        /// Rebuilds the EDC table from the available, non-deleted pay types that have an EDC type,
        /// then writes saved COM ports into it.
        /// </summary>
        private void LoadPayTypeEDCInfo()
        {
            string szSQL = "SELECT * FROM PayType WHERE IsAvailable=1 AND Deleted=0 AND EDCType>0";
            DataTable dt1 = dbFunc.List(szSQL, conn);

            // The old rows are cleared before refilling, so connecting twice does not duplicate
            // rows. BeginUpdate and EndUpdate group the additions into one redraw.
            tmlEDC.Rows.Clear();
            tblEDC.BeginUpdate();
            for (int i = 0; i < dt1.Rows.Count; i++)
            {
                Row row = new Row();
                // The cell array is sized to the table's column count, and cells 0 to 4 are filled
                // as row number, type ID, display name, EDC type name and an editable COM port
                // cell.
                Cell[] rowCell = new Cell[tblEDC.ColumnCount];
                // Row numbers start at 1, so the first pay type shows "1.".
                rowCell[0] = new Cell((i + 1) + ".");
                string szTypeID = dt1.Rows[i]["TypeID"].ToString();
                rowCell[1] = new Cell(szTypeID);
                rowCell[2] = new Cell(dt1.Rows[i]["DisplayName"].ToString());
                // Each row makes one extra query, through GetEDCTypeName.
                rowCell[3] = new Cell(GetEDCTypeName(int.Parse(dt1.Rows[i]["EDCType"].ToString())));
                rowCell[4] = new Cell("");
                rowCell[4].Editable = true;
                row.Cells.AddRange(rowCell);
                tmlEDC.Rows.Add(row);
            }
            tblEDC.EndUpdate();

            // Both keys are comma-separated lists. If no payment types are saved, every COM cell
            // stays blank.
            string szSelTypeID = xProfile.GetValue(szBankEDCSetting, "EdcPaymentType", "");
            string szComPorts = xProfile.GetValue(szBankEDCSetting, "ComPortType", "");
            if (szSelTypeID == "") return;
            string[] szSelIDs = szSelTypeID.Split(',');
            string[] szComPortIDs = szComPorts.Split(',');
            for (int i = 0; i < szSelIDs.Length; i++)
            {
                if (szSelIDs[i].Trim() != "")
                {
                    // Ports are assigned by position: the r-th entry of ComPortType goes to the
                    // r-th table row, whatever pay type that row holds. Entries beyond the row
                    // count are ignored. This pass repeats once for each non-blank entry of
                    // EdcPaymentType and writes the same values each time.
                    for (int r = 0; r < szComPortIDs.Length; r++)
                    {
                        if (r < tmlEDC.Rows.Count)
                        {
                            // For example, ComPortType "3,0" sets row 0 to "COM : 3" and row 1 to
                            // blank, since both "" and "0" show as blank.
                            tmlEDC.Rows[r].Cells[4].Text =
                                ((szComPortIDs[r].Trim() == "") || (szComPortIDs[r].Trim() == "0")) ? "" : "COM : " + szComPortIDs[r].Trim();

                            // The tag keeps the raw, untrimmed entry, and only an empty entry
                            // becomes "0". So " 0" is stored as " 0".
                            tmlEDC.Rows[r].Tag = (szComPortIDs[r] == "") ? "0" : szComPortIDs[r];
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Looks up a name in EDC_TypeName first. When no row matches, or the stored name is empty,
        /// it falls back to a fixed name for types 1 to 7, and any other number gets "&lt; Unknown
        /// EDC &gt;".
        /// </summary>
        private string GetEDCTypeName(int iEDCType)
        {
            string szEDCTypeName, szSQL;
            szSQL = "Select * From EDC_TypeName Where EDCTypeID = " + iEDCType.ToString();
            DataTable tbEDCTypeName = dbFunc.List(szSQL, conn);
            if (tbEDCTypeName.Rows.Count != 0)
            {
                szEDCTypeName = tbEDCTypeName.Rows[0]["EDCTypeName"].ToString();
            }
            else
            {
                szEDCTypeName = "";
            }

            if (szEDCTypeName != "")
            {
                return szEDCTypeName;
            }
            else
            {
                if (iEDCType == 1) return "EDC NERA"; else
                    if (iEDCType == 2) return "EDC POSNET"; else
                        if (iEDCType == 3) return "EDC HYPERCOM"; else
                            if (iEDCType == 4) return "EDC KTC";
                            else
                                if (iEDCType == 5) return "EDC BCA ECR";
                                else
                                    if (iEDCType == 6) return "EDC Mandiri-Credit";
                                    else
                                        if (iEDCType == 7) return "EDC Mandiri-eCash";
                                        else
                                            return "< Unknown EDC >";
            }
        }
        /// <summary>
        /// On a MySqlException this shows the message, clears conn and dbFunc, disables the
        /// controls that need them, and returns false.
        /// Callers must stop when it returns false. Save checks conn for null before writing to the
        /// database.
        /// </summary>
        private bool ConnectDatabase()
        {
            // A new CDBUtil is made on every attempt, so a failed attempt cannot leave behind a
            // helper from an earlier connection.
            dbFunc = new CDBUtil();
            try
            {
                // The address and database name are trimmed, so stray spaces typed in the boxes do
                // not reach the connection call.
                conn = dbFunc.EstablishConnection(edtIPAddress.Text.Trim(), edtDatabase.Text.Trim());
                Cursor.Current = Cursors.Default;
            }
            catch (MySqlException ex)
            {
                FormMsgDlg dlg = new FormMsgDlg("Error! Connect Database", ex.Message, eIcon.Error);
                dlg.ShowDialog(this);
                conn = null;
                dbFunc = null;
                // The lists and buttons that need the connection are disabled again, as before
                // the first connect, so none of their handlers runs without it.
                cbxShopName.Enabled = cbxComputerName.Enabled =
                    cbxRegionName.Enabled = grpShopType.Enabled = false;
                edtHQIPServer.ReadOnly = true;
                btnSaveRegionHQ.Enabled = btnDataTypeDetail.Enabled = false;
                // The cursor is reset on the error path too, and focus moves to the database name
                // box so it can be corrected.
                Cursor.Current = Cursors.Default;
                edtDatabase.Focus();
                return false;
            }
            return true;
        }
        /// <summary>
        /// Runs only after the connect handler has cleared bFirst. It copies the chosen
        /// ProductLevelID into txtShopID and reloads the computers for that shop.
        /// </summary>
        private void cbxShopName_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (bFirst) return;
            if (cbxShopName.SelectedValue == null)
            {
                // No selection writes "0" instead of leaving the previous shop ID in place.
                txtShopID.Text = "0";
                return;
            }
            txtShopID.Text = cbxShopName.SelectedValue.ToString();

            // REFRESH COMPUTER NAME LIST
            string szSQL = "SELECT * FROM ComputerName A JOIN ComputerAccess B ON A.ComputerID=B.ComputerID WHERE A.Deleted=0 AND A.ComputerType=0 AND B.ProductLevelID=" + ParseIdValue(txtShopID.Text);
            // Rebinding the computer list raises its own SelectedIndexChanged, which copies the
            // new first computer's ID into txtComputerID. An empty list gives a null value, so "0"
            // is written.
            DataTable dt2 = dbFunc.List(szSQL, conn);
            cbxComputerName.DataSource = dt2;
            cbxComputerName.DisplayMember = "ComputerName";
            cbxComputerName.ValueMember = "ComputerID";
        }
        private void cbxComputerName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This mirrors the shop handler. txtComputerID always follows the list once bFirst is
            // false, and it falls back to "0" when nothing is selected.
            if (bFirst) return;
            if (cbxComputerName.SelectedValue == null)
            {
                txtComputerID.Text = "0";
                return;
            }
            txtComputerID.Text = cbxComputerName.SelectedValue.ToString();
        }
        /// <summary>
        /// Copies the region ID and sets the shop-type radio buttons from that region's
        /// ConnectionType, where 99 means stand-alone and any other value means HQ-branch.
        /// </summary>
        private void cbxRegionName_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (bFirst) return;
            txtRegionID.Text = cbxRegionName.SelectedValue.ToString();

            // SET SHOP TYPE
            string szSQL = "SELECT ConnectionType FROM ProductRegion WHERE RegionID=" + ParseIdValue(txtRegionID.Text);
            DataTable dt2 = dbFunc.List(szSQL, conn);
            // Unlike the connect handler, this reads the first row directly, with no default when
            // the region has no row.
            int iConnectionType = int.Parse(dt2.Rows[0]["ConnectionType"].ToString());
            if (iConnectionType == 99) // STAND ALONE
                rbShopTypeStandAlone.Checked = true;
            else
                rbShopTypeHqBranch.Checked = true;
        }
        #endregion
        /// <summary>
        /// The path is adjusted below even when the dialog is cancelled, so existing text is also
        /// adjusted.
        /// </summary>
        private void btnBrowseFrontSysFolder_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.Description = "Choose pRoMiSe FrontSys Folder.";
            dlg.SelectedPath = edtFrontSysFolder.Text;
            if (dlg.ShowDialog(this) == DialogResult.OK)
                edtFrontSysFolder.Text = dlg.SelectedPath + @"\";

            // Every doubled backslash collapses to one, and a UNC prefix is restored by adding one
            // leading backslash back. For example, \\server\share\ becomes \server\share\ after
            // Replace and then \\server\share\ again.
            edtFrontSysFolder.Text = (edtFrontSysFolder.Text.StartsWith(@"\\") ? @"\" : "") + edtFrontSysFolder.Text.Replace(@"\\", @"\");
        }
        private void btnClearWebUrl_Click(object sender, EventArgs e)
        {
            edtLogoLinkWebUrl.Text = "";
        }
        
        /// <summary>
        /// Writes only the front-setting keys. IDs use int.Parse, so a non-numeric shop or computer
        /// ID throws here, before anything else is saved.
        /// </summary>
        private void btnSaveDatabase_Click(object sender, EventArgs e)
        {
            xProfile.SetValue(szFrontSetting, "IPAddress", edtIPAddress.Text.Trim());
            xProfile.SetValue(szFrontSetting, "DBName", edtDatabase.Text.Trim());
            xProfile.SetValue(szFrontSetting, "ShopID", int.Parse(txtShopID.Text));
            xProfile.SetValue(szFrontSetting, "ComputerID", int.Parse(txtComputerID.Text));
            xProfile.SetValue(szFrontSetting, "pRoMiSeFrontSysFolder", edtFrontSysFolder.Text.Trim());
            xProfile.SetValue(szFrontSetting, "LogoLinkWebUrl", edtLogoLinkWebUrl.Text.Trim());
            // This writes the 0-based index, matching the load, which reads the value directly
            // without an offset.
            xProfile.SetValue(szFrontSetting, "WebBrowserType", cbxWebBrowserType.SelectedIndex);
            // NumericUpDown.Value is a decimal, so this key is written through the decimal
            // overload of SetValue.
            xProfile.SetValue(szFrontSetting, "Interval", numWebServiceInterval.Value);
            xProfile.SetValue(szFrontSetting, "URLWebservice", edtWebServiceUrl.Text.Trim());
            xProfile.SetValue(szFrontSetting, "CRMWebservice", edtCrmServiceUrl.Text.Trim());
            xProfile.SetValue(szFrontSetting, "VoucherWebservice", edtVoucherServiceUrl.Text.Trim());
            xProfile.SetValue(szFrontSetting, "LoyaltyWebService", edtLoyaltyServiceUrl.Text.Trim());
            xProfile.SetValue(szFrontSetting, "WebServiceCertificateFile", txtWebServiceCertificate.Text.Trim());
            xProfile.SetValue(szFrontSetting, "FrontWriteLogFile", chkFrontWriteLogFile.Checked == true ? 1 : 0);
            xProfile.SetValue(szFrontSetting, "WebServiceShowExitMenu", chkWebServiceShowExitMenu.Checked == true ? 1 : 0);
            xProfile.SetValue(szFrontSetting, "WebServiceAutoCloseProgram", chkWebServiceAutoCloseProgram.Checked == true ? 1 : 0);
            xProfile.SetValue(szFrontSetting, "CheckHQConnectionThread", chkCheckHQConnThread.Checked ? 1 : 0);
            // The two interval lists are saved as SelectedIndex + 1, the inverse of the - 1
            // applied on load. For example, index 2 is saved as 3.
            xProfile.SetValue(szFrontSetting, "IntervalCheckHQConnectionThread", cbxIntervalCheckHQConnThread.SelectedIndex + 1);
            xProfile.SetValue(szFrontSetting, "AutoLockScreenWhenIdle", chkAutoLockScreen.Checked == true ? 1 : 0);
            xProfile.SetValue(szFrontSetting, "IntervalAutoLockScreenWhenIdle", cbxIntervalAutoLockScreen.SelectedIndex + 1);
            xProfile.SetValue(szFrontSetting, "OptimizeMode", chkOptimizeMode.Checked == true ? 1 : 0);
            xProfile.SetValue(szFrontSetting, "AutoExpandMenuItem", chkAutoExpandMenuItem.Checked ? 1 : 0);
            xProfile.SetValue(szFrontSetting, "ShowConfirmShutdownWhenEndDay", chkShowConfirmShutdownWhenEndDay.Checked == true ? 1 : 0);

            FormMsgDlg dlg = new FormMsgDlg("Save Database Setting Complete.", "Save Database Setting Complete.", eIcon.OK);
            dlg.ShowDialog(this);
        }
        /// <summary>
        /// Saves the data-sync keys and, when connected, also the region's ConnectionType. The
        /// message box is shown whether or not the database was updated.
        /// </summary>
        private void btnSaveManageData_Click(object sender, EventArgs e)
        {
            // SYNC DATA
            xProfile.SetValue(szManageDataSetting, "RegionID", int.Parse(txtRegionID.Text));
            xProfile.SetValue(szManageDataSetting, "ExchangeDirectory", edtExchangeDataFolder.Text.Trim());
            xProfile.SetValue(szManageDataSetting, "BackupDatabaseFolder", edtBackupDatabaseFolder.Text.Trim());
            xProfile.SetValue(szManageDataSetting, "BackupDatabaseOtherFolder", edtBackupDatabaseFolder2.Text.Trim());
            xProfile.SetValue(szManageDataSetting, "ExportDataType", edtExportDataType.Text.Trim());
            xProfile.SetValue(szManageDataSetting, "MaxFileDayInBackup", numMaxDaysBackupData.Value);
            xProfile.SetValue(szManageDataSetting, "BackupDatabase", chkBackupDatabase.Checked == true ? 1 : 0);
            xProfile.SetValue(szManageDataSetting, "ClearDatabase", chkClearDatabase.Checked == true ? 1 : 0);

            xProfile.SetValue(szManageDataSetting, "NumberDayForKeepData", numDaysKeepData.Value);
            xProfile.SetValue(szManageDataSetting, "CheckPingPort", numChkPingPort.Value);
            xProfile.SetValue(szManageDataSetting, "PingTimeSec", numPingTimeSec.Value);
            xProfile.SetValue(szManageDataSetting, "TotalPingTimes", numTotalPingTimes.Value);
            xProfile.SetValue(szManageDataSetting, "PingPassTimes", numPingPassTimes.Value);
            xProfile.SetValue(szManageDataSetting, "FtpRetryTimes", numFtpRetryTimes.Value);
            xProfile.SetValue(szManageDataSetting, "LocalServerIPAddress", edtLocalServerIPAddress.Text.Trim());
            xProfile.SetValue(szManageDataSetting, "AutoGetFtpFilesWhenLogin", chkAutoGetFtpFilesWhenLogin.Checked ? 1 : 0);
            xProfile.SetValue(szManageDataSetting, "AutoStartMySqlGuard", chkAutoStartMySqlGuard.Checked ? 1 : 0);
            xProfile.SetValue(szManageDataSetting, "HeightAlertPrinter", numHeightAlertPrinter.Value);
            xProfile.SetValue(szManageDataSetting, "NetLinkFtpPort", numFtpPort.Value);
            // Passive is saved as 0 and active as 1, the only two values the load distinguishes.
            xProfile.SetValue(szManageDataSetting, "NetLinkFtpMode", rbPassiveFtpMode.Checked ? 0 : 1);
            xProfile.SetValue(szManageDataSetting, "NetLinkUseFtpSecure", chkUseFtpSecure.Checked ? 1 : 0);
            xProfile.SetValue(szManageDataSetting, "NetLinkFtpsCertFile", edtFtpsCertFile.Text);

            // The database update is skipped while there is no connection, which is the case
            // before any connect and after a failed one. The profile keys above are saved either
            // way.
            if (conn != null)
            {
                string szSQL = "UPDATE ProductRegion SET ConnectionType={1} WHERE RegionID={0}";
                // The placeholders are swapped in the format string: {0} is the region and {1} is
                // the type. For example, region 3 saved as stand-alone gives UPDATE ProductRegion
                // SET ConnectionType=99 WHERE RegionID=3.
                string szSQLOut = string.Format(szSQL, ParseIdValue(txtRegionID.Text), rbShopTypeStandAlone.Checked ? 99 : 1);
                dbFunc.sqlExecute(szSQLOut, conn);
            }

            FormMsgDlg dlg = new FormMsgDlg("Save ManageData Setting Complete.", "Save ManageData Setting Complete.", eIcon.OK);
            dlg.ShowDialog(this);
        }

 
        /// <summary>
        /// Follows the same browse pattern as the front-system folder. The trailing backslash is
        /// added on OK, and the doubled-backslash cleanup runs even on cancel.
        /// </summary>
        private void btnExchangeDataBrowseFolder_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.Description = "Choose Exchange Data Folder.";
            dlg.SelectedPath = edtExchangeDataFolder.Text;
            if (dlg.ShowDialog(this) == DialogResult.OK)
                edtExchangeDataFolder.Text = dlg.SelectedPath + @"\";

            edtExchangeDataFolder.Text = (edtExchangeDataFolder.Text.StartsWith(@"\\") ? @"\" : "") + edtExchangeDataFolder.Text.Replace(@"\\", @"\");
        }
        /// <summary>
        /// Follows the same pattern for the first backup folder. The path text box is also the
        /// dialog's starting path.
        /// </summary>
        private void btnBrowseBackupDbFolder_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.Description = "Choose Backup Database Folder.";
            dlg.SelectedPath = edtBackupDatabaseFolder.Text;
            if (dlg.ShowDialog(this) == DialogResult.OK)
                edtBackupDatabaseFolder.Text = dlg.SelectedPath + @"\";

            edtBackupDatabaseFolder.Text = (edtBackupDatabaseFolder.Text.StartsWith(@"\\") ? @"\" : "") + edtBackupDatabaseFolder.Text.Replace(@"\\", @"\");
        }
        /// <summary>
        /// Follows the same pattern for the second backup folder, which is saved under
        /// BackupDatabaseOtherFolder.
        /// </summary>
        private void btnBrowseBackupDbFolder2_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.Description = "Choose Backup Database Folder#2.";
            dlg.SelectedPath = edtBackupDatabaseFolder2.Text;
            if (dlg.ShowDialog(this) == DialogResult.OK)
                edtBackupDatabaseFolder2.Text = dlg.SelectedPath + @"\";

            edtBackupDatabaseFolder2.Text = (edtBackupDatabaseFolder2.Text.StartsWith(@"\\") ? @"\" : "") + edtBackupDatabaseFolder2.Text.Replace(@"\\", @"\");
        }
    }
}
