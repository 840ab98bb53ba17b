using System.Drawing;
using System.Windows.Forms;

namespace pRoMiSeFrontConfig
{
    partial class FormMain
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            sPort = new System.IO.Ports.SerialPort(components);
            panel2 = new ExtendedDotNET.Controls.Panels.Panel();
            label1 = new Label();
            txtAppVersion = new Label();
            dockTabConfig = new C1.Win.C1Command.C1DockingTab();
            tabDatabase = new C1.Win.C1Command.C1DockingTabPage();
            label2 = new Label();
            edtIPAddress = new TextBox();
            label3 = new Label();
            edtDatabase = new TextBox();
            btnConnectDb = new MyXPButton.MyXPButton();
            label4 = new Label();
            cbxShopName = new ComboBox();
            txtShopID = new Label();
            label6 = new Label();
            cbxComputerName = new ComboBox();
            txtComputerID = new Label();
            label30 = new Label();
            edtFrontSysFolder = new TextBox();
            btnBrowseFrontSysFolder = new MyXPButton.MyXPButton();
            label31 = new Label();
            edtLogoLinkWebUrl = new TextBox();
            btnClearWebUrl = new MyXPButton.MyXPButton();
            label32 = new Label();
            cbxWebBrowserType = new ComboBox();
            chkFrontWriteLogFile = new CheckBox();
            chkCheckHQConnThread = new CheckBox();
            label62 = new Label();
            cbxIntervalCheckHQConnThread = new ComboBox();
            chkAutoLockScreen = new CheckBox();
            label63 = new Label();
            cbxIntervalAutoLockScreen = new ComboBox();
            chkOptimizeMode = new CheckBox();
            chkAutoExpandMenuItem = new CheckBox();
            chkShowConfirmShutdownWhenEndDay = new CheckBox();
            groupBox1 = new GroupBox();
            label7 = new Label();
            edtWebServiceUrl = new TextBox();
            label8 = new Label();
            numWebServiceInterval = new NumericUpDown();
            label14 = new Label();
            label64 = new Label();
            edtCrmServiceUrl = new TextBox();
            label86 = new Label();
            edtVoucherServiceUrl = new TextBox();
            label89 = new Label();
            edtLoyaltyServiceUrl = new TextBox();
            lblWebServiceCertificate = new Label();
            txtWebServiceCertificate = new TextBox();
            cmdSetWebServiceCertificate = new MyXPButton.MyXPButton();
            cmdClearWebServiceCertificate = new MyXPButton.MyXPButton();
            chkWebServiceShowExitMenu = new CheckBox();
            chkWebServiceAutoCloseProgram = new CheckBox();
            btnSaveDatabase = new MyXPButton.MyXPButton();
            tabManageData = new C1.Win.C1Command.C1DockingTabPage();
            label9 = new Label();
            cbxRegionName = new ComboBox();
            txtRegionID = new Label();
            grpShopType = new GroupBox();
            rbShopTypeStandAlone = new RadioButton();
            rbShopTypeHqBranch = new RadioButton();
            label55 = new Label();
            edtHQIPServer = new TextBox();
            btnSaveRegionHQ = new MyXPButton.MyXPButton();
            label10 = new Label();
            edtExchangeDataFolder = new TextBox();
            btnExchangeDataBrowseFolder = new MyXPButton.MyXPButton();
            label13 = new Label();
            edtExportDataType = new TextBox();
            btnDataTypeDetail = new MyXPButton.MyXPButton();
            chkBackupDatabase = new CheckBox();
            label5 = new Label();
            edtBackupDatabaseFolder = new TextBox();
            btnBrowseBackupDbFolder = new MyXPButton.MyXPButton();
            label56 = new Label();
            edtBackupDatabaseFolder2 = new TextBox();
            btnBrowseBackupDbFolder2 = new MyXPButton.MyXPButton();
            label11 = new Label();
            numMaxDaysBackupData = new NumericUpDown();
            label12 = new Label();
            chkClearDatabase = new CheckBox();
            label73 = new Label();
            numDaysKeepData = new NumericUpDown();
            label72 = new Label();
            numChkPingPort = new NumericUpDown();
            btnSetDefPingPort = new MyXPButton.MyXPButton();
            label60 = new Label();
            numPingTimeSec = new NumericUpDown();
            label59 = new Label();
            numTotalPingTimes = new NumericUpDown();
            LblPingPassTimes = new Label();
            numPingPassTimes = new NumericUpDown();
            label61 = new Label();
            numFtpRetryTimes = new NumericUpDown();
            label65 = new Label();
            edtLocalServerIPAddress = new TextBox();
            chkAutoGetFtpFilesWhenLogin = new CheckBox();
            chkAutoStartMySqlGuard = new CheckBox();
            label71 = new Label();
            numHeightAlertPrinter = new NumericUpDown();
            btnSetDefHeightAlertPrinter = new MyXPButton.MyXPButton();
            groupBox7 = new GroupBox();
            label84 = new Label();
            numFtpPort = new NumericUpDown();
            btnDefFtpPort = new MyXPButton.MyXPButton();
            rbPassiveFtpMode = new RadioButton();
            rbActiveFtpMode = new RadioButton();
            chkUseFtpSecure = new CheckBox();
            label87 = new Label();
            edtFtpsCertFile = new TextBox();
            btnBrowseCertFile = new MyXPButton.MyXPButton();
            btnClearCertFile = new MyXPButton.MyXPButton();
            btnSaveManageData = new MyXPButton.MyXPButton();
            tabReceiptPrinter = new C1.Win.C1Command.C1DockingTabPage();
            label15 = new Label();
            cbxPrinterType = new ComboBox();
            panelPrinter = new Panel();
            label16 = new Label();
            cbxPrinterName = new ComboBox();
            btnRefreshPrinter = new MyXPButton.MyXPButton();
            panelOPos = new Panel();
            label34 = new Label();
            edtOPOS_PrinterName = new TextBox();
            label35 = new Label();
            cbx_OPosFontCodePage = new ComboBox();
            label17 = new Label();
            numPaperSize = new NumericUpDown();
            label18 = new Label();
            label19 = new Label();
            numMarginLeft = new NumericUpDown();
            label20 = new Label();
            label21 = new Label();
            numMarginTop = new NumericUpDown();
            label22 = new Label();
            label49 = new Label();
            edtReceiptLogoFileName = new TextBox();
            btnBrowseReceiptLogoFile = new MyXPButton.MyXPButton();
            btnClearReceiptLogoFile = new MyXPButton.MyXPButton();
            picReceiptLogoImg = new PictureBox();
            btnSaveReceiptPrinter = new MyXPButton.MyXPButton();
            tabReceiptFont = new C1.Win.C1Command.C1DockingTabPage();
            panel1 = new Panel();
            groupBox2 = new GroupBox();
            label28 = new Label();
            edtPrintFirstLineHeaderFont = new TextBox();
            btnBrowseFirstLineHeaderFont = new MyXPButton.MyXPButton();
            label27 = new Label();
            edtPrintOtherLineHeaderFont = new TextBox();
            btnBrowseOtherLineHeaderFont = new MyXPButton.MyXPButton();
            label26 = new Label();
            edtPrintHeaderDetailFont = new TextBox();
            btnBrowseHeaderDetailFont = new MyXPButton.MyXPButton();
            label25 = new Label();
            edtPrintTableNoFont = new TextBox();
            btnBrowseTableNoFont = new MyXPButton.MyXPButton();
            label24 = new Label();
            edtPrintProductPaymentFont = new TextBox();
            btnBrowseProductPaymentFont = new MyXPButton.MyXPButton();
            label23 = new Label();
            edtPrintTotalPriceFont = new TextBox();
            btnBrowseTotalPriceFont = new MyXPButton.MyXPButton();
            lblPrintCashChangeFont = new Label();
            edtPrintCashChangeFont = new TextBox();
            btnBrowseCashChangeFont = new MyXPButton.MyXPButton();
            label29 = new Label();
            edtPrintFooterFont = new TextBox();
            btnBrowseFooterFont = new MyXPButton.MyXPButton();
            lblReceiptLineRatio = new Label();
            txtReceiptLineRatio = new TextBox();
            btnDefaultReceiptFont = new MyXPButton.MyXPButton();
            btnSaveReceiptFont = new MyXPButton.MyXPButton();
            tabKithenFont = new C1.Win.C1Command.C1DockingTabPage();
            panel3 = new Panel();
            label46 = new Label();
            edtKitchenHeaderFont = new TextBox();
            btnBrowseKitchenHeaderFont = new MyXPButton.MyXPButton();
            label45 = new Label();
            edtKitchenTransFont = new TextBox();
            btnBrowseKitchenTransFont = new MyXPButton.MyXPButton();
            label44 = new Label();
            edtKitchenDetailFront = new TextBox();
            btnBrowseKitchenDetailFont = new MyXPButton.MyXPButton();
            label43 = new Label();
            edtKitchenCommentFont = new TextBox();
            btnBrowseKitchenCommentFont = new MyXPButton.MyXPButton();
            label42 = new Label();
            edtKitchenComponentFont = new TextBox();
            btnBrowseKitchenComponentFont = new MyXPButton.MyXPButton();
            label76 = new Label();
            edtKitchenPriceSumFont = new TextBox();
            btnBrowseKitchenPriceSumFont = new MyXPButton.MyXPButton();
            label77 = new Label();
            edtKitchenCustomerSumFont = new TextBox();
            btnBrowseKitchenCustomerSumFont = new MyXPButton.MyXPButton();
            btnDefaultKitchenFont = new MyXPButton.MyXPButton();
            btnSaveKitchenFont = new MyXPButton.MyXPButton();
            tabDisplayAndPort = new C1.Win.C1Command.C1DockingTabPage();
            groupBox5 = new GroupBox();
            label36 = new Label();
            cbxDrawerPortType = new ComboBox();
            label37 = new Label();
            numDrawerPort = new NumericUpDown();
            label38 = new Label();
            label58 = new Label();
            cbxDrawerBaudRate = new ComboBox();
            btnOpenDrawer = new MyXPButton.MyXPButton();
            groupBox3 = new GroupBox();
            label66 = new Label();
            cbxPoleDisplayType = new ComboBox();
            label39 = new Label();
            numPoleDisplayPort = new NumericUpDown();
            label40 = new Label();
            numPoleDisplayLine = new NumericUpDown();
            label41 = new Label();
            edtPoleDefaultText = new TextBox();
            label57 = new Label();
            cbxPoleBaudRate = new ComboBox();
            btnTestPoleDisplay = new MyXPButton.MyXPButton();
            label33 = new Label();
            numSatisfyComPort = new NumericUpDown();
            label68 = new Label();
            edtIPSecondDisplay = new TextBox();
            label67 = new Label();
            numDigitalScaleComPort = new NumericUpDown();
            btnGetDigitalScale = new MyXPButton.MyXPButton();
            groupBox4 = new GroupBox();
            tblEDC = new XPTable.Models.Table();
            chkUseEdcASyncMode = new CheckBox();
            label69 = new Label();
            numEdcTimeOutSec = new NumericUpDown();
            label70 = new Label();
            btnSaveDisplayPort = new MyXPButton.MyXPButton();
            tabSecondDisplay = new C1.Win.C1Command.C1DockingTabPage();
            groupBox6 = new GroupBox();
            rbDisplayVideo = new RadioButton();
            rbDisplayImage = new RadioButton();
            label74 = new Label();
            numSecShowImage = new NumericUpDown();
            label75 = new Label();
            label85 = new Label();
            txtBkSecDisplayColor = new Label();
            panelSecDisplay = new Panel();
            btnRunPreviewSecDisplay = new MyXPButton.MyXPButton();
            btnStopPreviewSecDisplay = new MyXPButton.MyXPButton();
            btnSaveSecondDisplay = new MyXPButton.MyXPButton();
            tabInterfacePMS = new C1.Win.C1Command.C1DockingTabPage();
            grpupHotelInterface = new GroupBox();
            label81 = new Label();
            cbxHotelInterfaceType = new ComboBox();
            label82 = new Label();
            edtHotelPMSIPAddress = new TextBox();
            label83 = new Label();
            numHotelPMSPort = new NumericUpDown();
            btnSaveInterfacePMS = new MyXPButton.MyXPButton();
            btnClose = new MyXPButton.MyXPButton();
            c1StatusBar1 = new C1.Win.C1Ribbon.C1StatusBar();
            // Title panel (top)
            panel2.Size = new Size(804, 44);
            panel2.Dock = DockStyle.Top;
            panel2.Controls.AddRange(new Control[] {
                label1,
                txtAppVersion
            });
            label1.Location = new Point(10, 8);
            label1.Size = new Size(300, 28);
            label1.Text = "Front Config";
            label1.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Bold);
            txtAppVersion.Location = new Point(590, 16);
            txtAppVersion.Size = new Size(200, 17);
            txtAppVersion.Text = "V.";
            dockTabConfig.Size = new Size(804, 508);
            dockTabConfig.Dock = DockStyle.Fill;
            dockTabConfig.Controls.AddRange(new Control[] {
                tabDatabase,
                tabManageData,
                tabReceiptPrinter,
                tabReceiptFont,
                tabKithenFont,
                tabDisplayAndPort,
                tabSecondDisplay,
                tabInterfacePMS
            });
            // Database tab
            tabDatabase.Text = "Database";
            tabDatabase.Controls.AddRange(new Control[] {
                label2,
                edtIPAddress,
                label3,
                edtDatabase,
                btnConnectDb,
                label4,
                cbxShopName,
                txtShopID,
                label6,
                cbxComputerName,
                txtComputerID,
                label30,
                edtFrontSysFolder,
                btnBrowseFrontSysFolder,
                label31,
                edtLogoLinkWebUrl,
                btnClearWebUrl,
                label32,
                cbxWebBrowserType,
                chkFrontWriteLogFile,
                chkCheckHQConnThread,
                label62,
                cbxIntervalCheckHQConnThread,
                chkAutoLockScreen,
                label63,
                cbxIntervalAutoLockScreen,
                chkOptimizeMode,
                chkAutoExpandMenuItem,
                chkShowConfirmShutdownWhenEndDay,
                groupBox1,
                btnSaveDatabase
            });
            label2.Location = new Point(8, 13);
            label2.Text = "Server IP Address";
            label2.AutoSize = true;
            edtIPAddress.Location = new Point(134, 10);
            edtIPAddress.Size = new Size(150, 20);
            label3.Location = new Point(8, 40);
            label3.Text = "Database Name";
            label3.AutoSize = true;
            edtDatabase.Location = new Point(134, 37);
            edtDatabase.Size = new Size(150, 20);
            btnConnectDb.Location = new Point(292, 35);
            btnConnectDb.Size = new Size(92, 25);
            btnConnectDb.Text = "Connect";
            btnConnectDb.Click += new System.EventHandler(btnConnectDb_Click);
            label4.Location = new Point(8, 67);
            label4.Text = "Shop";
            label4.AutoSize = true;
            cbxShopName.Location = new Point(134, 64);
            cbxShopName.Size = new Size(200, 21);
            cbxShopName.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxShopName.Enabled = false;
            cbxShopName.SelectedIndexChanged += new System.EventHandler(cbxShopName_SelectedIndexChanged);
            txtShopID.Location = new Point(340, 64);
            txtShopID.Size = new Size(44, 21);
            txtShopID.BorderStyle = BorderStyle.FixedSingle;
            label6.Location = new Point(8, 94);
            label6.Text = "Computer";
            label6.AutoSize = true;
            cbxComputerName.Location = new Point(134, 91);
            cbxComputerName.Size = new Size(200, 21);
            cbxComputerName.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxComputerName.Enabled = false;
            cbxComputerName.SelectedIndexChanged += new System.EventHandler(cbxComputerName_SelectedIndexChanged);
            txtComputerID.Location = new Point(340, 91);
            txtComputerID.Size = new Size(44, 21);
            txtComputerID.BorderStyle = BorderStyle.FixedSingle;
            label30.Location = new Point(8, 121);
            label30.Text = "FrontSys Folder";
            label30.AutoSize = true;
            edtFrontSysFolder.Location = new Point(134, 118);
            edtFrontSysFolder.Size = new Size(214, 20);
            btnBrowseFrontSysFolder.Location = new Point(352, 117);
            btnBrowseFrontSysFolder.Size = new Size(32, 23);
            btnBrowseFrontSysFolder.Text = "...";
            btnBrowseFrontSysFolder.Click += new System.EventHandler(btnBrowseFrontSysFolder_Click);
            label31.Location = new Point(8, 148);
            label31.Text = "Logo Link Web URL";
            label31.AutoSize = true;
            edtLogoLinkWebUrl.Location = new Point(134, 145);
            edtLogoLinkWebUrl.Size = new Size(194, 20);
            btnClearWebUrl.Location = new Point(332, 144);
            btnClearWebUrl.Size = new Size(52, 23);
            btnClearWebUrl.Text = "Clear";
            btnClearWebUrl.Click += new System.EventHandler(btnClearWebUrl_Click);
            label32.Location = new Point(8, 175);
            label32.Text = "Web Browser";
            label32.AutoSize = true;
            cbxWebBrowserType.Location = new Point(134, 172);
            cbxWebBrowserType.Size = new Size(150, 21);
            cbxWebBrowserType.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxWebBrowserType.Items.AddRange(new object[] { "Default Browser", "Internal Browser" });
            chkFrontWriteLogFile.Location = new Point(8, 205);
            chkFrontWriteLogFile.Size = new Size(376, 21);
            chkFrontWriteLogFile.Text = "Write log file";
            chkCheckHQConnThread.Location = new Point(8, 232);
            chkCheckHQConnThread.Size = new Size(196, 21);
            chkCheckHQConnThread.Text = "Check HQ connection";
            chkCheckHQConnThread.CheckedChanged += new System.EventHandler(chkCheckHQConnThread_CheckedChanged);
            label62.Location = new Point(206, 235);
            label62.Text = "Interval";
            label62.AutoSize = true;
            cbxIntervalCheckHQConnThread.Location = new Point(264, 232);
            cbxIntervalCheckHQConnThread.Size = new Size(100, 21);
            cbxIntervalCheckHQConnThread.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxIntervalCheckHQConnThread.Enabled = false;
            cbxIntervalCheckHQConnThread.Items.AddRange(new object[] { "1 min", "2 min", "3 min", "4 min", "5 min", "6 min", "7 min", "8 min", "9 min", "10 min" });
            chkAutoLockScreen.Location = new Point(8, 259);
            chkAutoLockScreen.Size = new Size(196, 21);
            chkAutoLockScreen.Text = "Auto lock screen when idle";
            chkAutoLockScreen.CheckedChanged += new System.EventHandler(chkAutoLockScreen_CheckedChanged);
            label63.Location = new Point(206, 262);
            label63.Text = "Interval";
            label63.AutoSize = true;
            cbxIntervalAutoLockScreen.Location = new Point(264, 259);
            cbxIntervalAutoLockScreen.Size = new Size(100, 21);
            cbxIntervalAutoLockScreen.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxIntervalAutoLockScreen.Enabled = false;
            cbxIntervalAutoLockScreen.Items.AddRange(new object[] { "1 min", "2 min", "3 min", "4 min", "5 min", "6 min", "7 min", "8 min", "9 min", "10 min" });
            chkOptimizeMode.Location = new Point(8, 286);
            chkOptimizeMode.Size = new Size(376, 21);
            chkOptimizeMode.Text = "Optimize mode";
            chkAutoExpandMenuItem.Location = new Point(8, 313);
            chkAutoExpandMenuItem.Size = new Size(376, 21);
            chkAutoExpandMenuItem.Text = "Auto expand menu items";
            chkShowConfirmShutdownWhenEndDay.Location = new Point(8, 340);
            chkShowConfirmShutdownWhenEndDay.Size = new Size(376, 21);
            chkShowConfirmShutdownWhenEndDay.Text = "Confirm shutdown at end of day";
            groupBox1.Location = new Point(396, 6);
            groupBox1.Size = new Size(394, 244);
            groupBox1.Text = "Web Service";
            groupBox1.Controls.AddRange(new Control[] {
                label7,
                edtWebServiceUrl,
                label8,
                numWebServiceInterval,
                label14,
                label64,
                edtCrmServiceUrl,
                label86,
                edtVoucherServiceUrl,
                label89,
                edtLoyaltyServiceUrl,
                lblWebServiceCertificate,
                txtWebServiceCertificate,
                cmdSetWebServiceCertificate,
                cmdClearWebServiceCertificate,
                chkWebServiceShowExitMenu,
                chkWebServiceAutoCloseProgram
            });
            label7.Location = new Point(10, 25);
            label7.Text = "URL";
            label7.AutoSize = true;
            edtWebServiceUrl.Location = new Point(102, 22);
            edtWebServiceUrl.Size = new Size(280, 20);
            label8.Location = new Point(10, 52);
            label8.Text = "Interval";
            label8.AutoSize = true;
            numWebServiceInterval.Location = new Point(102, 49);
            numWebServiceInterval.Size = new Size(70, 20);
            numWebServiceInterval.Maximum = 9999;
            label14.Location = new Point(178, 52);
            label14.Text = "sec.";
            label14.AutoSize = true;
            label64.Location = new Point(10, 79);
            label64.Text = "CRM URL";
            label64.AutoSize = true;
            edtCrmServiceUrl.Location = new Point(102, 76);
            edtCrmServiceUrl.Size = new Size(280, 20);
            label86.Location = new Point(10, 106);
            label86.Text = "Voucher URL";
            label86.AutoSize = true;
            edtVoucherServiceUrl.Location = new Point(102, 103);
            edtVoucherServiceUrl.Size = new Size(280, 20);
            label89.Location = new Point(10, 133);
            label89.Text = "Loyalty URL";
            label89.AutoSize = true;
            edtLoyaltyServiceUrl.Location = new Point(102, 130);
            edtLoyaltyServiceUrl.Size = new Size(280, 20);
            lblWebServiceCertificate.Location = new Point(10, 160);
            lblWebServiceCertificate.Text = "Certificate";
            lblWebServiceCertificate.AutoSize = true;
            txtWebServiceCertificate.Location = new Point(102, 157);
            txtWebServiceCertificate.Size = new Size(188, 20);
            cmdSetWebServiceCertificate.Location = new Point(294, 156);
            cmdSetWebServiceCertificate.Size = new Size(32, 23);
            cmdSetWebServiceCertificate.Text = "...";
            cmdSetWebServiceCertificate.Click += new System.EventHandler(cmdSetWebServiceCertificate_Click);
            cmdClearWebServiceCertificate.Location = new Point(330, 156);
            cmdClearWebServiceCertificate.Size = new Size(52, 23);
            cmdClearWebServiceCertificate.Text = "Clear";
            cmdClearWebServiceCertificate.Click += new System.EventHandler(cmdClearWebServiceCertificate_Click);
            chkWebServiceShowExitMenu.Location = new Point(10, 186);
            chkWebServiceShowExitMenu.Size = new Size(372, 21);
            chkWebServiceShowExitMenu.Text = "Show exit menu";
            chkWebServiceAutoCloseProgram.Location = new Point(10, 212);
            chkWebServiceAutoCloseProgram.Size = new Size(372, 21);
            chkWebServiceAutoCloseProgram.Text = "Auto close program";
            btnSaveDatabase.Location = new Point(697, 447);
            btnSaveDatabase.Size = new Size(90, 28);
            btnSaveDatabase.Text = "Save";
            btnSaveDatabase.Click += new System.EventHandler(btnSaveDatabase_Click);
            // Manage Data tab
            tabManageData.Text = "Manage Data";
            tabManageData.Controls.AddRange(new Control[] {
                label9,
                cbxRegionName,
                txtRegionID,
                grpShopType,
                label55,
                edtHQIPServer,
                btnSaveRegionHQ,
                label10,
                edtExchangeDataFolder,
                btnExchangeDataBrowseFolder,
                label13,
                edtExportDataType,
                btnDataTypeDetail,
                chkBackupDatabase,
                label5,
                edtBackupDatabaseFolder,
                btnBrowseBackupDbFolder,
                label56,
                edtBackupDatabaseFolder2,
                btnBrowseBackupDbFolder2,
                label11,
                numMaxDaysBackupData,
                label12,
                chkClearDatabase,
                label73,
                numDaysKeepData,
                label72,
                numChkPingPort,
                btnSetDefPingPort,
                label60,
                numPingTimeSec,
                label59,
                numTotalPingTimes,
                LblPingPassTimes,
                numPingPassTimes,
                label61,
                numFtpRetryTimes,
                label65,
                edtLocalServerIPAddress,
                chkAutoGetFtpFilesWhenLogin,
                chkAutoStartMySqlGuard,
                label71,
                numHeightAlertPrinter,
                btnSetDefHeightAlertPrinter,
                groupBox7,
                btnSaveManageData
            });
            label9.Location = new Point(8, 13);
            label9.Text = "Region";
            label9.AutoSize = true;
            cbxRegionName.Location = new Point(134, 10);
            cbxRegionName.Size = new Size(200, 21);
            cbxRegionName.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxRegionName.Enabled = false;
            cbxRegionName.SelectedIndexChanged += new System.EventHandler(cbxRegionName_SelectedIndexChanged);
            txtRegionID.Location = new Point(340, 10);
            txtRegionID.Size = new Size(44, 21);
            txtRegionID.BorderStyle = BorderStyle.FixedSingle;
            grpShopType.Location = new Point(8, 36);
            grpShopType.Size = new Size(376, 46);
            grpShopType.Text = "Shop Type";
            grpShopType.Enabled = false;
            grpShopType.Controls.AddRange(new Control[] {
                rbShopTypeStandAlone,
                rbShopTypeHqBranch
            });
            rbShopTypeStandAlone.Location = new Point(12, 18);
            rbShopTypeStandAlone.Size = new Size(150, 21);
            rbShopTypeStandAlone.Text = "Stand Alone";
            rbShopTypeHqBranch.Location = new Point(180, 18);
            rbShopTypeHqBranch.Size = new Size(150, 21);
            rbShopTypeHqBranch.Text = "HQ / Branch";
            label55.Location = new Point(8, 93);
            label55.Text = "HQ IP Server";
            label55.AutoSize = true;
            edtHQIPServer.Location = new Point(134, 90);
            edtHQIPServer.Size = new Size(160, 20);
            edtHQIPServer.ReadOnly = true;
            btnSaveRegionHQ.Location = new Point(298, 89);
            btnSaveRegionHQ.Size = new Size(86, 23);
            btnSaveRegionHQ.Text = "Save HQ";
            btnSaveRegionHQ.Enabled = false;
            btnSaveRegionHQ.Click += new System.EventHandler(btnSaveRegionHQ_Click);
            label10.Location = new Point(8, 120);
            label10.Text = "Exchange Folder";
            label10.AutoSize = true;
            edtExchangeDataFolder.Location = new Point(134, 117);
            edtExchangeDataFolder.Size = new Size(214, 20);
            btnExchangeDataBrowseFolder.Location = new Point(352, 116);
            btnExchangeDataBrowseFolder.Size = new Size(32, 23);
            btnExchangeDataBrowseFolder.Text = "...";
            btnExchangeDataBrowseFolder.Click += new System.EventHandler(btnExchangeDataBrowseFolder_Click);
            label13.Location = new Point(8, 147);
            label13.Text = "Export Data Type";
            label13.AutoSize = true;
            edtExportDataType.Location = new Point(134, 144);
            edtExportDataType.Size = new Size(214, 20);
            btnDataTypeDetail.Location = new Point(352, 143);
            btnDataTypeDetail.Size = new Size(32, 23);
            btnDataTypeDetail.Text = "...";
            btnDataTypeDetail.Enabled = false;
            btnDataTypeDetail.Click += new System.EventHandler(btnDataTypeDetail_Click);
            chkBackupDatabase.Location = new Point(8, 173);
            chkBackupDatabase.Size = new Size(376, 21);
            chkBackupDatabase.Text = "Backup database";
            label5.Location = new Point(8, 201);
            label5.Text = "Backup Folder";
            label5.AutoSize = true;
            edtBackupDatabaseFolder.Location = new Point(134, 198);
            edtBackupDatabaseFolder.Size = new Size(214, 20);
            btnBrowseBackupDbFolder.Location = new Point(352, 197);
            btnBrowseBackupDbFolder.Size = new Size(32, 23);
            btnBrowseBackupDbFolder.Text = "...";
            btnBrowseBackupDbFolder.Click += new System.EventHandler(btnBrowseBackupDbFolder_Click);
            label56.Location = new Point(8, 228);
            label56.Text = "Backup Folder 2";
            label56.AutoSize = true;
            edtBackupDatabaseFolder2.Location = new Point(134, 225);
            edtBackupDatabaseFolder2.Size = new Size(214, 20);
            btnBrowseBackupDbFolder2.Location = new Point(352, 224);
            btnBrowseBackupDbFolder2.Size = new Size(32, 23);
            btnBrowseBackupDbFolder2.Text = "...";
            btnBrowseBackupDbFolder2.Click += new System.EventHandler(btnBrowseBackupDbFolder2_Click);
            label11.Location = new Point(8, 255);
            label11.Text = "Max days in backup";
            label11.AutoSize = true;
            numMaxDaysBackupData.Location = new Point(134, 252);
            numMaxDaysBackupData.Size = new Size(70, 20);
            numMaxDaysBackupData.Maximum = 9999;
            label12.Location = new Point(210, 255);
            label12.Text = "days";
            label12.AutoSize = true;
            chkClearDatabase.Location = new Point(8, 281);
            chkClearDatabase.Size = new Size(376, 21);
            chkClearDatabase.Text = "Clear old data";
            label73.Location = new Point(8, 309);
            label73.Text = "Days to keep data";
            label73.AutoSize = true;
            numDaysKeepData.Location = new Point(134, 306);
            numDaysKeepData.Size = new Size(70, 20);
            numDaysKeepData.Maximum = 9999;
            label72.Location = new Point(400, 13);
            label72.Text = "Ping port";
            label72.AutoSize = true;
            numChkPingPort.Location = new Point(534, 10);
            numChkPingPort.Size = new Size(80, 20);
            numChkPingPort.Maximum = 65535;
            btnSetDefPingPort.Location = new Point(620, 9);
            btnSetDefPingPort.Size = new Size(70, 23);
            btnSetDefPingPort.Text = "Default";
            btnSetDefPingPort.Click += new System.EventHandler(btnSetDefPingPort_Click);
            label60.Location = new Point(400, 40);
            label60.Text = "Ping time (sec)";
            label60.AutoSize = true;
            numPingTimeSec.Location = new Point(534, 37);
            numPingTimeSec.Size = new Size(80, 20);
            numPingTimeSec.Maximum = 9999;
            label59.Location = new Point(400, 67);
            label59.Text = "Total pings";
            label59.AutoSize = true;
            numTotalPingTimes.Location = new Point(534, 64);
            numTotalPingTimes.Size = new Size(80, 20);
            numTotalPingTimes.Maximum = 9999;
            LblPingPassTimes.Location = new Point(400, 94);
            LblPingPassTimes.Text = "Pings to pass";
            LblPingPassTimes.AutoSize = true;
            numPingPassTimes.Location = new Point(534, 91);
            numPingPassTimes.Size = new Size(80, 20);
            numPingPassTimes.Maximum = 9999;
            label61.Location = new Point(400, 121);
            label61.Text = "FTP retries";
            label61.AutoSize = true;
            numFtpRetryTimes.Location = new Point(534, 118);
            numFtpRetryTimes.Size = new Size(80, 20);
            numFtpRetryTimes.Maximum = 9999;
            label65.Location = new Point(400, 148);
            label65.Text = "Local Server IP";
            label65.AutoSize = true;
            edtLocalServerIPAddress.Location = new Point(534, 145);
            edtLocalServerIPAddress.Size = new Size(150, 20);
            chkAutoGetFtpFilesWhenLogin.Location = new Point(400, 172);
            chkAutoGetFtpFilesWhenLogin.Size = new Size(386, 21);
            chkAutoGetFtpFilesWhenLogin.Text = "Get FTP files at login";
            chkAutoStartMySqlGuard.Location = new Point(400, 197);
            chkAutoStartMySqlGuard.Size = new Size(386, 21);
            chkAutoStartMySqlGuard.Text = "Auto start MySQL guard";
            label71.Location = new Point(400, 227);
            label71.Text = "Printer alert height";
            label71.AutoSize = true;
            numHeightAlertPrinter.Location = new Point(534, 224);
            numHeightAlertPrinter.Size = new Size(80, 20);
            numHeightAlertPrinter.Maximum = 9999;
            btnSetDefHeightAlertPrinter.Location = new Point(620, 223);
            btnSetDefHeightAlertPrinter.Size = new Size(70, 23);
            btnSetDefHeightAlertPrinter.Text = "Default";
            btnSetDefHeightAlertPrinter.Click += new System.EventHandler(btnSetDefHeightAlertPrinter_Click);
            groupBox7.Location = new Point(400, 254);
            groupBox7.Size = new Size(388, 132);
            groupBox7.Text = "FTP";
            groupBox7.Controls.AddRange(new Control[] {
                label84,
                numFtpPort,
                btnDefFtpPort,
                rbPassiveFtpMode,
                rbActiveFtpMode,
                chkUseFtpSecure,
                label87,
                edtFtpsCertFile,
                btnBrowseCertFile,
                btnClearCertFile
            });
            label84.Location = new Point(10, 25);
            label84.Text = "FTP port";
            label84.AutoSize = true;
            numFtpPort.Location = new Point(104, 22);
            numFtpPort.Size = new Size(80, 20);
            numFtpPort.Maximum = 65535;
            btnDefFtpPort.Location = new Point(190, 21);
            btnDefFtpPort.Size = new Size(70, 23);
            btnDefFtpPort.Text = "Default";
            btnDefFtpPort.Click += new System.EventHandler(btnDefFtpPort_Click);
            rbPassiveFtpMode.Location = new Point(10, 49);
            rbPassiveFtpMode.Size = new Size(100, 21);
            rbPassiveFtpMode.Text = "Passive";
            rbActiveFtpMode.Location = new Point(120, 49);
            rbActiveFtpMode.Size = new Size(100, 21);
            rbActiveFtpMode.Text = "Active";
            chkUseFtpSecure.Location = new Point(10, 74);
            chkUseFtpSecure.Size = new Size(300, 21);
            chkUseFtpSecure.Text = "Use FTP secure (FTPS)";
            chkUseFtpSecure.CheckedChanged += new System.EventHandler(chkUseFtpSecure_CheckedChanged);
            label87.Location = new Point(10, 104);
            label87.Text = "Certificate";
            label87.AutoSize = true;
            edtFtpsCertFile.Location = new Point(104, 101);
            edtFtpsCertFile.Size = new Size(170, 20);
            btnBrowseCertFile.Location = new Point(278, 100);
            btnBrowseCertFile.Size = new Size(32, 23);
            btnBrowseCertFile.Text = "...";
            btnBrowseCertFile.Enabled = false;
            btnBrowseCertFile.Click += new System.EventHandler(btnBrowseCertFile_Click);
            btnClearCertFile.Location = new Point(314, 100);
            btnClearCertFile.Size = new Size(60, 23);
            btnClearCertFile.Text = "Clear";
            btnClearCertFile.Click += new System.EventHandler(btnClearCertFile_Click);
            btnSaveManageData.Location = new Point(697, 447);
            btnSaveManageData.Size = new Size(90, 28);
            btnSaveManageData.Text = "Save";
            btnSaveManageData.Click += new System.EventHandler(btnSaveManageData_Click);
            // Receipt Printer tab
            tabReceiptPrinter.Text = "Receipt Printer";
            tabReceiptPrinter.Controls.AddRange(new Control[] {
                label15,
                cbxPrinterType,
                panelPrinter,
                panelOPos,
                label17,
                numPaperSize,
                label18,
                label19,
                numMarginLeft,
                label20,
                label21,
                numMarginTop,
                label22,
                label49,
                edtReceiptLogoFileName,
                btnBrowseReceiptLogoFile,
                btnClearReceiptLogoFile,
                picReceiptLogoImg,
                btnSaveReceiptPrinter
            });
            label15.Location = new Point(8, 13);
            label15.Text = "Printer Type";
            label15.AutoSize = true;
            cbxPrinterType.Location = new Point(134, 10);
            cbxPrinterType.Size = new Size(180, 21);
            cbxPrinterType.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxPrinterType.Items.AddRange(new object[] { "Windows Printer", "OPOS Printer" });
            cbxPrinterType.SelectedIndexChanged += new System.EventHandler(cbxPrinterType_SelectedIndexChanged);
            panelPrinter.Location = new Point(0, 37);
            panelPrinter.Size = new Size(560, 57);
            panelPrinter.Controls.AddRange(new Control[] {
                label16,
                cbxPrinterName,
                btnRefreshPrinter
            });
            label16.Location = new Point(8, 6);
            label16.Text = "Printer Name";
            label16.AutoSize = true;
            cbxPrinterName.Location = new Point(134, 3);
            cbxPrinterName.Size = new Size(300, 21);
            cbxPrinterName.Enabled = false;
            btnRefreshPrinter.Location = new Point(440, 2);
            btnRefreshPrinter.Size = new Size(80, 23);
            btnRefreshPrinter.Text = "Refresh";
            btnRefreshPrinter.Click += new System.EventHandler(btnRefreshPrinter_Click);
            panelOPos.Location = new Point(0, 37);
            panelOPos.Size = new Size(560, 57);
            panelOPos.Visible = false;
            panelOPos.Controls.AddRange(new Control[] {
                label34,
                edtOPOS_PrinterName,
                label35,
                cbx_OPosFontCodePage
            });
            label34.Location = new Point(8, 6);
            label34.Text = "OPOS Printer Name";
            label34.AutoSize = true;
            edtOPOS_PrinterName.Location = new Point(134, 3);
            edtOPOS_PrinterName.Size = new Size(200, 20);
            label35.Location = new Point(8, 33);
            label35.Text = "Font Code Page";
            label35.AutoSize = true;
            cbx_OPosFontCodePage.Location = new Point(134, 30);
            cbx_OPosFontCodePage.Size = new Size(120, 21);
            cbx_OPosFontCodePage.DropDownStyle = ComboBoxStyle.DropDownList;
            cbx_OPosFontCodePage.Items.AddRange(new object[] { "Default", "437", "850", "874", "1252" });
            label17.Location = new Point(8, 103);
            label17.Text = "Paper Size";
            label17.AutoSize = true;
            numPaperSize.Location = new Point(134, 100);
            numPaperSize.Size = new Size(70, 20);
            numPaperSize.Maximum = 9999;
            label18.Location = new Point(210, 103);
            label18.Text = "mm.";
            label18.AutoSize = true;
            label19.Location = new Point(8, 130);
            label19.Text = "Margin Left";
            label19.AutoSize = true;
            numMarginLeft.Location = new Point(134, 127);
            numMarginLeft.Size = new Size(70, 20);
            numMarginLeft.Maximum = 9999;
            label20.Location = new Point(210, 130);
            label20.Text = "mm.";
            label20.AutoSize = true;
            label21.Location = new Point(8, 157);
            label21.Text = "Margin Top";
            label21.AutoSize = true;
            numMarginTop.Location = new Point(134, 154);
            numMarginTop.Size = new Size(70, 20);
            numMarginTop.Maximum = 9999;
            label22.Location = new Point(210, 157);
            label22.Text = "mm.";
            label22.AutoSize = true;
            label49.Location = new Point(8, 188);
            label49.Text = "Logo";
            label49.AutoSize = true;
            edtReceiptLogoFileName.Location = new Point(134, 185);
            edtReceiptLogoFileName.Size = new Size(300, 20);
            btnBrowseReceiptLogoFile.Location = new Point(438, 184);
            btnBrowseReceiptLogoFile.Size = new Size(32, 23);
            btnBrowseReceiptLogoFile.Text = "...";
            btnBrowseReceiptLogoFile.Click += new System.EventHandler(btnBrowseReceiptLogoFile_Click);
            btnClearReceiptLogoFile.Location = new Point(474, 184);
            btnClearReceiptLogoFile.Size = new Size(60, 23);
            btnClearReceiptLogoFile.Text = "Clear";
            btnClearReceiptLogoFile.Click += new System.EventHandler(btnClearReceiptLogoFile_Click);
            picReceiptLogoImg.Location = new Point(134, 214);
            picReceiptLogoImg.Size = new Size(300, 200);
            picReceiptLogoImg.BorderStyle = BorderStyle.FixedSingle;
            picReceiptLogoImg.SizeMode = PictureBoxSizeMode.Zoom;
            btnSaveReceiptPrinter.Location = new Point(697, 447);
            btnSaveReceiptPrinter.Size = new Size(90, 28);
            btnSaveReceiptPrinter.Text = "Save";
            btnSaveReceiptPrinter.Click += new System.EventHandler(btnSaveReceiptPrinter_Click);
            // Receipt Font tab
            tabReceiptFont.Text = "Receipt Font";
            tabReceiptFont.Controls.AddRange(new Control[] {
                panel1,
                btnDefaultReceiptFont,
                btnSaveReceiptFont
            });
            panel1.Location = new Point(8, 6);
            panel1.Size = new Size(600, 280);
            panel1.Controls.AddRange(new Control[] {
                groupBox2
            });
            groupBox2.Text = "Receipt Fonts";
            groupBox2.Dock = DockStyle.Fill;
            groupBox2.Controls.AddRange(new Control[] {
                label28,
                edtPrintFirstLineHeaderFont,
                btnBrowseFirstLineHeaderFont,
                label27,
                edtPrintOtherLineHeaderFont,
                btnBrowseOtherLineHeaderFont,
                label26,
                edtPrintHeaderDetailFont,
                btnBrowseHeaderDetailFont,
                label25,
                edtPrintTableNoFont,
                btnBrowseTableNoFont,
                label24,
                edtPrintProductPaymentFont,
                btnBrowseProductPaymentFont,
                label23,
                edtPrintTotalPriceFont,
                btnBrowseTotalPriceFont,
                lblPrintCashChangeFont,
                edtPrintCashChangeFont,
                btnBrowseCashChangeFont,
                label29,
                edtPrintFooterFont,
                btnBrowseFooterFont,
                lblReceiptLineRatio,
                txtReceiptLineRatio
            });
            label28.Location = new Point(10, 25);
            label28.Text = "First Line Header";
            label28.AutoSize = true;
            edtPrintFirstLineHeaderFont.Location = new Point(164, 22);
            edtPrintFirstLineHeaderFont.Size = new Size(360, 20);
            edtPrintFirstLineHeaderFont.ReadOnly = true;
            btnBrowseFirstLineHeaderFont.Location = new Point(530, 21);
            btnBrowseFirstLineHeaderFont.Size = new Size(32, 23);
            btnBrowseFirstLineHeaderFont.Text = "...";
            btnBrowseFirstLineHeaderFont.Click += new System.EventHandler(btnBrowseFirstLineHeaderFont_Click);
            label27.Location = new Point(10, 52);
            label27.Text = "Other Line Header";
            label27.AutoSize = true;
            edtPrintOtherLineHeaderFont.Location = new Point(164, 49);
            edtPrintOtherLineHeaderFont.Size = new Size(360, 20);
            edtPrintOtherLineHeaderFont.ReadOnly = true;
            btnBrowseOtherLineHeaderFont.Location = new Point(530, 48);
            btnBrowseOtherLineHeaderFont.Size = new Size(32, 23);
            btnBrowseOtherLineHeaderFont.Text = "...";
            btnBrowseOtherLineHeaderFont.Click += new System.EventHandler(btnBrowseOtherLineHeaderFont_Click);
            label26.Location = new Point(10, 79);
            label26.Text = "Header Detail";
            label26.AutoSize = true;
            edtPrintHeaderDetailFont.Location = new Point(164, 76);
            edtPrintHeaderDetailFont.Size = new Size(360, 20);
            edtPrintHeaderDetailFont.ReadOnly = true;
            btnBrowseHeaderDetailFont.Location = new Point(530, 75);
            btnBrowseHeaderDetailFont.Size = new Size(32, 23);
            btnBrowseHeaderDetailFont.Text = "...";
            btnBrowseHeaderDetailFont.Click += new System.EventHandler(btnBrowseHeaderDetailFont_Click);
            label25.Location = new Point(10, 106);
            label25.Text = "Table No";
            label25.AutoSize = true;
            edtPrintTableNoFont.Location = new Point(164, 103);
            edtPrintTableNoFont.Size = new Size(360, 20);
            edtPrintTableNoFont.ReadOnly = true;
            btnBrowseTableNoFont.Location = new Point(530, 102);
            btnBrowseTableNoFont.Size = new Size(32, 23);
            btnBrowseTableNoFont.Text = "...";
            btnBrowseTableNoFont.Click += new System.EventHandler(btnBrowseTableNoFont_Click);
            label24.Location = new Point(10, 133);
            label24.Text = "Product and Payment";
            label24.AutoSize = true;
            edtPrintProductPaymentFont.Location = new Point(164, 130);
            edtPrintProductPaymentFont.Size = new Size(360, 20);
            edtPrintProductPaymentFont.ReadOnly = true;
            btnBrowseProductPaymentFont.Location = new Point(530, 129);
            btnBrowseProductPaymentFont.Size = new Size(32, 23);
            btnBrowseProductPaymentFont.Text = "...";
            btnBrowseProductPaymentFont.Click += new System.EventHandler(btnBrowseProductPaymentFont_Click);
            label23.Location = new Point(10, 160);
            label23.Text = "Total Price";
            label23.AutoSize = true;
            edtPrintTotalPriceFont.Location = new Point(164, 157);
            edtPrintTotalPriceFont.Size = new Size(360, 20);
            edtPrintTotalPriceFont.ReadOnly = true;
            btnBrowseTotalPriceFont.Location = new Point(530, 156);
            btnBrowseTotalPriceFont.Size = new Size(32, 23);
            btnBrowseTotalPriceFont.Text = "...";
            btnBrowseTotalPriceFont.Click += new System.EventHandler(btnBrowseTotalPriceFont_Click);
            lblPrintCashChangeFont.Location = new Point(10, 187);
            lblPrintCashChangeFont.Text = "Cash Change";
            lblPrintCashChangeFont.AutoSize = true;
            edtPrintCashChangeFont.Location = new Point(164, 184);
            edtPrintCashChangeFont.Size = new Size(360, 20);
            edtPrintCashChangeFont.ReadOnly = true;
            btnBrowseCashChangeFont.Location = new Point(530, 183);
            btnBrowseCashChangeFont.Size = new Size(32, 23);
            btnBrowseCashChangeFont.Text = "...";
            btnBrowseCashChangeFont.Click += new System.EventHandler(btnBrowseCashChangeFont_Click);
            label29.Location = new Point(10, 214);
            label29.Text = "Footer";
            label29.AutoSize = true;
            edtPrintFooterFont.Location = new Point(164, 211);
            edtPrintFooterFont.Size = new Size(360, 20);
            edtPrintFooterFont.ReadOnly = true;
            btnBrowseFooterFont.Location = new Point(530, 210);
            btnBrowseFooterFont.Size = new Size(32, 23);
            btnBrowseFooterFont.Text = "...";
            btnBrowseFooterFont.Click += new System.EventHandler(btnBrowseFooterFont_Click);
            lblReceiptLineRatio.Location = new Point(10, 245);
            lblReceiptLineRatio.Text = "Line Ratio";
            lblReceiptLineRatio.AutoSize = true;
            txtReceiptLineRatio.Location = new Point(164, 242);
            txtReceiptLineRatio.Size = new Size(60, 20);
            btnDefaultReceiptFont.Location = new Point(597, 447);
            btnDefaultReceiptFont.Size = new Size(90, 28);
            btnDefaultReceiptFont.Text = "Default";
            btnDefaultReceiptFont.Click += new System.EventHandler(btnDefaultReceiptFont_Click);
            btnSaveReceiptFont.Location = new Point(697, 447);
            btnSaveReceiptFont.Size = new Size(90, 28);
            btnSaveReceiptFont.Text = "Save";
            btnSaveReceiptFont.Click += new System.EventHandler(btnSaveReceiptFont_Click);
            // Kitchen Font tab
            tabKithenFont.Text = "Kitchen Font";
            tabKithenFont.Controls.AddRange(new Control[] {
                panel3,
                btnDefaultKitchenFont,
                btnSaveKitchenFont
            });
            panel3.Location = new Point(8, 6);
            panel3.Size = new Size(600, 210);
            panel3.BorderStyle = BorderStyle.FixedSingle;
            panel3.Controls.AddRange(new Control[] {
                label46,
                edtKitchenHeaderFont,
                btnBrowseKitchenHeaderFont,
                label45,
                edtKitchenTransFont,
                btnBrowseKitchenTransFont,
                label44,
                edtKitchenDetailFront,
                btnBrowseKitchenDetailFont,
                label43,
                edtKitchenCommentFont,
                btnBrowseKitchenCommentFont,
                label42,
                edtKitchenComponentFont,
                btnBrowseKitchenComponentFont,
                label76,
                edtKitchenPriceSumFont,
                btnBrowseKitchenPriceSumFont,
                label77,
                edtKitchenCustomerSumFont,
                btnBrowseKitchenCustomerSumFont
            });
            label46.Location = new Point(10, 15);
            label46.Text = "Header";
            label46.AutoSize = true;
            edtKitchenHeaderFont.Location = new Point(164, 12);
            edtKitchenHeaderFont.Size = new Size(360, 20);
            edtKitchenHeaderFont.ReadOnly = true;
            btnBrowseKitchenHeaderFont.Location = new Point(530, 11);
            btnBrowseKitchenHeaderFont.Size = new Size(32, 23);
            btnBrowseKitchenHeaderFont.Text = "...";
            btnBrowseKitchenHeaderFont.Click += new System.EventHandler(btnBrowseKitchenHeaderFont_Click);
            label45.Location = new Point(10, 42);
            label45.Text = "Transaction Name";
            label45.AutoSize = true;
            edtKitchenTransFont.Location = new Point(164, 39);
            edtKitchenTransFont.Size = new Size(360, 20);
            edtKitchenTransFont.ReadOnly = true;
            btnBrowseKitchenTransFont.Location = new Point(530, 38);
            btnBrowseKitchenTransFont.Size = new Size(32, 23);
            btnBrowseKitchenTransFont.Text = "...";
            btnBrowseKitchenTransFont.Click += new System.EventHandler(btnBrowseKitchenTransFont_Click);
            label44.Location = new Point(10, 69);
            label44.Text = "Detail";
            label44.AutoSize = true;
            edtKitchenDetailFront.Location = new Point(164, 66);
            edtKitchenDetailFront.Size = new Size(360, 20);
            edtKitchenDetailFront.ReadOnly = true;
            btnBrowseKitchenDetailFont.Location = new Point(530, 65);
            btnBrowseKitchenDetailFont.Size = new Size(32, 23);
            btnBrowseKitchenDetailFont.Text = "...";
            btnBrowseKitchenDetailFont.Click += new System.EventHandler(btnBrowseKitchenDetailFont_Click);
            label43.Location = new Point(10, 96);
            label43.Text = "Comment";
            label43.AutoSize = true;
            edtKitchenCommentFont.Location = new Point(164, 93);
            edtKitchenCommentFont.Size = new Size(360, 20);
            edtKitchenCommentFont.ReadOnly = true;
            btnBrowseKitchenCommentFont.Location = new Point(530, 92);
            btnBrowseKitchenCommentFont.Size = new Size(32, 23);
            btnBrowseKitchenCommentFont.Text = "...";
            btnBrowseKitchenCommentFont.Click += new System.EventHandler(btnBrowseKitchenCommentFont_Click);
            label42.Location = new Point(10, 123);
            label42.Text = "Component";
            label42.AutoSize = true;
            edtKitchenComponentFont.Location = new Point(164, 120);
            edtKitchenComponentFont.Size = new Size(360, 20);
            edtKitchenComponentFont.ReadOnly = true;
            btnBrowseKitchenComponentFont.Location = new Point(530, 119);
            btnBrowseKitchenComponentFont.Size = new Size(32, 23);
            btnBrowseKitchenComponentFont.Text = "...";
            btnBrowseKitchenComponentFont.Click += new System.EventHandler(btnBrowseKitchenComponentFont_Click);
            label76.Location = new Point(10, 150);
            label76.Text = "Price Summary";
            label76.AutoSize = true;
            edtKitchenPriceSumFont.Location = new Point(164, 147);
            edtKitchenPriceSumFont.Size = new Size(360, 20);
            edtKitchenPriceSumFont.ReadOnly = true;
            btnBrowseKitchenPriceSumFont.Location = new Point(530, 146);
            btnBrowseKitchenPriceSumFont.Size = new Size(32, 23);
            btnBrowseKitchenPriceSumFont.Text = "...";
            btnBrowseKitchenPriceSumFont.Click += new System.EventHandler(btnBrowseKitchenPriceSumFont_Click);
            label77.Location = new Point(10, 177);
            label77.Text = "Customer Summary";
            label77.AutoSize = true;
            edtKitchenCustomerSumFont.Location = new Point(164, 174);
            edtKitchenCustomerSumFont.Size = new Size(360, 20);
            edtKitchenCustomerSumFont.ReadOnly = true;
            btnBrowseKitchenCustomerSumFont.Location = new Point(530, 173);
            btnBrowseKitchenCustomerSumFont.Size = new Size(32, 23);
            btnBrowseKitchenCustomerSumFont.Text = "...";
            btnBrowseKitchenCustomerSumFont.Click += new System.EventHandler(btnBrowseKitchenCustomerSumFont_Click);
            btnDefaultKitchenFont.Location = new Point(597, 447);
            btnDefaultKitchenFont.Size = new Size(90, 28);
            btnDefaultKitchenFont.Text = "Default";
            btnDefaultKitchenFont.Click += new System.EventHandler(btnDefaultKitchenFont_Click);
            btnSaveKitchenFont.Location = new Point(697, 447);
            btnSaveKitchenFont.Size = new Size(90, 28);
            btnSaveKitchenFont.Text = "Save";
            btnSaveKitchenFont.Click += new System.EventHandler(btnSaveKitchenFont_Click);
            // Display & Port tab
            tabDisplayAndPort.Text = "Display && Port";
            tabDisplayAndPort.Controls.AddRange(new Control[] {
                groupBox5,
                groupBox3,
                label33,
                numSatisfyComPort,
                label68,
                edtIPSecondDisplay,
                label67,
                numDigitalScaleComPort,
                btnGetDigitalScale,
                groupBox4,
                btnSaveDisplayPort
            });
            groupBox5.Location = new Point(8, 6);
            groupBox5.Size = new Size(384, 136);
            groupBox5.Text = "Cash Drawer";
            groupBox5.Controls.AddRange(new Control[] {
                label36,
                cbxDrawerPortType,
                label37,
                numDrawerPort,
                label38,
                label58,
                cbxDrawerBaudRate,
                btnOpenDrawer
            });
            label36.Location = new Point(10, 25);
            label36.Text = "Drawer Type";
            label36.AutoSize = true;
            cbxDrawerPortType.Location = new Point(104, 22);
            cbxDrawerPortType.Size = new Size(170, 21);
            cbxDrawerPortType.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxDrawerPortType.Items.AddRange(new object[] { "Receipt Printer", "Serial Port", "Parallel Port", "OPOS Drawer 100", "OPOS Drawer 101", "OPOS Drawer 102", "G615 Drawer" });
            label37.Location = new Point(10, 52);
            label37.Text = "Port";
            label37.AutoSize = true;
            numDrawerPort.Location = new Point(104, 49);
            numDrawerPort.Size = new Size(60, 20);
            numDrawerPort.Maximum = 50;
            label38.Location = new Point(170, 52);
            label38.Text = "(port number)";
            label38.AutoSize = true;
            label58.Location = new Point(10, 79);
            label58.Text = "Baud Rate";
            label58.AutoSize = true;
            cbxDrawerBaudRate.Location = new Point(104, 76);
            cbxDrawerBaudRate.Size = new Size(100, 21);
            cbxDrawerBaudRate.Items.AddRange(new object[] { "2400", "4800", "9600", "19200", "38400", "57600", "115200" });
            btnOpenDrawer.Location = new Point(264, 102);
            btnOpenDrawer.Size = new Size(110, 25);
            btnOpenDrawer.Text = "Open Drawer";
            btnOpenDrawer.Click += new System.EventHandler(btnOpenDrawer_Click);
            groupBox3.Location = new Point(400, 6);
            groupBox3.Size = new Size(388, 136);
            groupBox3.Text = "Pole Display";
            groupBox3.Controls.AddRange(new Control[] {
                label66,
                cbxPoleDisplayType,
                label39,
                numPoleDisplayPort,
                label40,
                numPoleDisplayLine,
                label41,
                edtPoleDefaultText,
                label57,
                cbxPoleBaudRate,
                btnTestPoleDisplay
            });
            label66.Location = new Point(10, 25);
            label66.Text = "Type";
            label66.AutoSize = true;
            cbxPoleDisplayType.Location = new Point(104, 22);
            cbxPoleDisplayType.Size = new Size(170, 21);
            cbxPoleDisplayType.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxPoleDisplayType.Items.AddRange(new object[] { "Serial", "Serial (2 lines)", "Serial (USB)", "OPOS Pole Display" });
            label39.Location = new Point(10, 52);
            label39.Text = "Port";
            label39.AutoSize = true;
            numPoleDisplayPort.Location = new Point(104, 49);
            numPoleDisplayPort.Size = new Size(60, 20);
            numPoleDisplayPort.Maximum = 50;
            label40.Location = new Point(180, 52);
            label40.Text = "Lines";
            label40.AutoSize = true;
            numPoleDisplayLine.Location = new Point(234, 49);
            numPoleDisplayLine.Size = new Size(60, 20);
            numPoleDisplayLine.Maximum = 9999;
            label41.Location = new Point(10, 79);
            label41.Text = "Default Text";
            label41.AutoSize = true;
            edtPoleDefaultText.Location = new Point(104, 76);
            edtPoleDefaultText.Size = new Size(274, 20);
            label57.Location = new Point(10, 106);
            label57.Text = "Baud Rate";
            label57.AutoSize = true;
            cbxPoleBaudRate.Location = new Point(104, 103);
            cbxPoleBaudRate.Size = new Size(100, 21);
            cbxPoleBaudRate.Items.AddRange(new object[] { "2400", "4800", "9600", "19200", "38400", "57600", "115200" });
            btnTestPoleDisplay.Location = new Point(278, 102);
            btnTestPoleDisplay.Size = new Size(100, 25);
            btnTestPoleDisplay.Text = "Test";
            btnTestPoleDisplay.Click += new System.EventHandler(btnTestPoleDisplay_Click);
            label33.Location = new Point(8, 153);
            label33.Text = "Satisfy COM port";
            label33.AutoSize = true;
            numSatisfyComPort.Location = new Point(140, 150);
            numSatisfyComPort.Size = new Size(60, 20);
            numSatisfyComPort.Maximum = 50;
            label68.Location = new Point(400, 153);
            label68.Text = "Second Display IP";
            label68.AutoSize = true;
            edtIPSecondDisplay.Location = new Point(534, 150);
            edtIPSecondDisplay.Size = new Size(150, 20);
            label67.Location = new Point(8, 180);
            label67.Text = "Digital Scale COM";
            label67.AutoSize = true;
            numDigitalScaleComPort.Location = new Point(140, 177);
            numDigitalScaleComPort.Size = new Size(60, 20);
            numDigitalScaleComPort.Maximum = 50;
            btnGetDigitalScale.Location = new Point(206, 175);
            btnGetDigitalScale.Size = new Size(100, 25);
            btnGetDigitalScale.Text = "Read Scale";
            btnGetDigitalScale.Click += new System.EventHandler(btnGetDigitalScale_Click);
            groupBox4.Location = new Point(8, 208);
            groupBox4.Size = new Size(780, 208);
            groupBox4.Text = "Bank EDC";
            groupBox4.Controls.AddRange(new Control[] {
                tblEDC,
                chkUseEdcASyncMode,
                label69,
                numEdcTimeOutSec,
                label70
            });
            tblEDC.Location = new Point(10, 20);
            tblEDC.Size = new Size(760, 150);
            tblEDC.BeginEditing += new XPTable.Events.CellEditEventHandler(tblEDC_BeginEditing);
            tblEDC.CellButtonClicked += new XPTable.Events.CellButtonEventHandler(tblEDC_CellButtonClicked);
            chkUseEdcASyncMode.Location = new Point(10, 178);
            chkUseEdcASyncMode.Size = new Size(250, 21);
            chkUseEdcASyncMode.Text = "Use EDC async mode";
            label69.Location = new Point(300, 181);
            label69.Text = "EDC time-out";
            label69.AutoSize = true;
            numEdcTimeOutSec.Location = new Point(404, 178);
            numEdcTimeOutSec.Size = new Size(60, 20);
            numEdcTimeOutSec.Maximum = 9999;
            label70.Location = new Point(470, 181);
            label70.Text = "sec.";
            label70.AutoSize = true;
            btnSaveDisplayPort.Location = new Point(697, 447);
            btnSaveDisplayPort.Size = new Size(90, 28);
            btnSaveDisplayPort.Text = "Save";
            btnSaveDisplayPort.Click += new System.EventHandler(btnSaveDisplayPort_Click);
            // Second Display tab
            tabSecondDisplay.Text = "Second Display";
            tabSecondDisplay.Controls.AddRange(new Control[] {
                groupBox6,
                label85,
                txtBkSecDisplayColor,
                panelSecDisplay,
                btnSaveSecondDisplay
            });
            groupBox6.Location = new Point(8, 6);
            groupBox6.Size = new Size(380, 80);
            groupBox6.Text = "Mode";
            groupBox6.Controls.AddRange(new Control[] {
                rbDisplayVideo,
                rbDisplayImage,
                label74,
                numSecShowImage,
                label75
            });
            rbDisplayVideo.Location = new Point(10, 20);
            rbDisplayVideo.Size = new Size(100, 21);
            rbDisplayVideo.Text = "Video";
            rbDisplayImage.Location = new Point(120, 20);
            rbDisplayImage.Size = new Size(100, 21);
            rbDisplayImage.Text = "Image";
            label74.Location = new Point(10, 50);
            label74.Text = "Show each image";
            label74.AutoSize = true;
            numSecShowImage.Location = new Point(134, 47);
            numSecShowImage.Size = new Size(60, 20);
            numSecShowImage.Maximum = 9999;
            label75.Location = new Point(200, 50);
            label75.Text = "sec.";
            label75.AutoSize = true;
            label85.Location = new Point(8, 101);
            label85.Text = "Background colour";
            label85.AutoSize = true;
            txtBkSecDisplayColor.Location = new Point(134, 98);
            txtBkSecDisplayColor.Size = new Size(120, 21);
            txtBkSecDisplayColor.BorderStyle = BorderStyle.FixedSingle;
            txtBkSecDisplayColor.Click += new System.EventHandler(txtBkSecDisplayColor_Click);
            panelSecDisplay.Location = new Point(400, 6);
            panelSecDisplay.Size = new Size(388, 260);
            panelSecDisplay.BorderStyle = BorderStyle.FixedSingle;
            panelSecDisplay.Controls.AddRange(new Control[] {
                btnRunPreviewSecDisplay,
                btnStopPreviewSecDisplay
            });
            btnRunPreviewSecDisplay.Location = new Point(10, 222);
            btnRunPreviewSecDisplay.Size = new Size(90, 25);
            btnRunPreviewSecDisplay.Text = "Preview";
            btnRunPreviewSecDisplay.Click += new System.EventHandler(btnRunPreviewSecDisplay_Click);
            btnStopPreviewSecDisplay.Location = new Point(106, 222);
            btnStopPreviewSecDisplay.Size = new Size(90, 25);
            btnStopPreviewSecDisplay.Text = "Stop";
            btnSaveSecondDisplay.Location = new Point(697, 447);
            btnSaveSecondDisplay.Size = new Size(90, 28);
            btnSaveSecondDisplay.Text = "Save";
            btnSaveSecondDisplay.Click += new System.EventHandler(btnSaveSecondDisplay_Click);
            // Interface PMS tab
            tabInterfacePMS.Text = "Interface PMS";
            tabInterfacePMS.Controls.AddRange(new Control[] {
                grpupHotelInterface,
                btnSaveInterfacePMS
            });
            grpupHotelInterface.Location = new Point(8, 6);
            grpupHotelInterface.Size = new Size(400, 110);
            grpupHotelInterface.Text = "Hotel Interface";
            grpupHotelInterface.Controls.AddRange(new Control[] {
                label81,
                cbxHotelInterfaceType,
                label82,
                edtHotelPMSIPAddress,
                label83,
                numHotelPMSPort
            });
            label81.Location = new Point(10, 25);
            label81.Text = "Type";
            label81.AutoSize = true;
            cbxHotelInterfaceType.Location = new Point(134, 22);
            cbxHotelInterfaceType.Size = new Size(150, 21);
            cbxHotelInterfaceType.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxHotelInterfaceType.Items.AddRange(new object[] { "None", "Hotel PMS" });
            label82.Location = new Point(10, 52);
            label82.Text = "PMS IP Address";
            label82.AutoSize = true;
            edtHotelPMSIPAddress.Location = new Point(134, 49);
            edtHotelPMSIPAddress.Size = new Size(150, 20);
            label83.Location = new Point(10, 79);
            label83.Text = "Port";
            label83.AutoSize = true;
            numHotelPMSPort.Location = new Point(134, 76);
            numHotelPMSPort.Size = new Size(80, 20);
            numHotelPMSPort.Maximum = 65535;
            btnSaveInterfacePMS.Location = new Point(697, 447);
            btnSaveInterfacePMS.Size = new Size(90, 28);
            btnSaveInterfacePMS.Text = "Save";
            btnSaveInterfacePMS.Click += new System.EventHandler(btnSaveInterfacePMS_Click);
            // Bottom strip (form Padding.Bottom): Close button and status bar
            btnClose.Location = new Point(704, 556);
            btnClose.Size = new Size(90, 28);
            btnClose.Text = "Close";
            btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnClose.Click += new System.EventHandler(btnClose_Click);
            c1StatusBar1.AutoSize = false;
            c1StatusBar1.Location = new Point(0, 588);
            c1StatusBar1.Size = new Size(804, 22);
            c1StatusBar1.Dock = DockStyle.None;
            c1StatusBar1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            // Form: dockTabConfig (Fill) is added first so it docks last, inside the bottom Padding
            ClientSize = new Size(804, 610);
            Padding = new Padding(0, 0, 0, 58);
            Controls.AddRange(new Control[] {
                dockTabConfig,
                panel2,
                btnClose,
                c1StatusBar1
            });
            Text = "Front Config";
            Load += new System.EventHandler(FormMain_Load);
        }
    }
}
