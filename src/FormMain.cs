/*
 * Hosts the configuration window for the front-end program. On load it shows the executable's file
 * version and points the shared config path at pRoMiSeFrontRes.xml in the executable's folder. If
 * that file is absent it shows an error box and stops; otherwise it reads the settings through
 * LoadXmlConfigSetting, builds the EDC payment grid and switches to the database tab. Static
 * members hold the MySQL connection, the database helper object and the config path, so other code
 * can reach them through the class without a form instance. A separate helper fills the printer
 * combo box with the installed printers reported by WMI.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using AMS.Profile;

using System.Xml;
using System.Management;
using FrontHardwareLib;


using MySql.Data.MySqlClient;

using POSMySQL.POSControl;

using C1.Win.C1Ribbon;
using C1.Win.C1Command;

using System.IO.Ports;

namespace pRoMiSeFrontConfig
{
    public partial class FormMain : Form
    {
        private bool bFirst = true;

        /// <summary>
        /// Static, so one connection object is shared by every FormMain instance and by any code
        /// that refers to FormMain.conn; it is null until something assigns it.
        /// </summary>
        public static MySqlConnection conn;
        /// <summary>
        /// Static like conn, so one helper instance is shared through the class rather than per
        /// form.
        /// </summary>
        public static CDBUtil dbFunc;

        /// <summary>
        /// Empty until FormMain_Load sets it to the full path of pRoMiSeFrontRes.xml beside the
        /// executable; anything reading it before Load has run gets the empty string.
        /// </summary>
        public static string szConfigXmlFileName = "";

        /// <summary>
        /// Fixed names for each group of settings (front data, manage data, display and port,
        /// receipt printer, fonts, bank EDC, second display, PMS interface); they are instance
        /// fields with initial values, not constants.
        /// </summary>
        private string szFrontSetting = "FrontDataSetting";

        private string szManageDataSetting = "ManageDataSetting";

        private string szDisplayPortSetting = "DisplayAndPortSetting";

        private string szPrinterSetting = "ReceiptPrinterSetting";

        private string szPrintFontSetting = "FontSetting";

        private string szBankEDCSetting = "BankEDC";

        private string szSecDisplaySetting = "SecondDisplaySetting";

        private string szInterfacePMSSetting = "InterfacePMSSetting";

        /// <summary>
        /// Six font style codes held as text in ascending order, so the entry at index i is the
        /// decimal text of i, for example index 3 holds "3".
        /// </summary>
        private string[] szAryFontStyleNum = { "0", "1", "2", "3", "4", "5" };

        /// <summary>
        /// Row model for the EDC grid; null until InitialTableViewSettingEDC creates it and
        /// attaches it to tblEDC, so code that adds rows must run after that method.
        /// </summary>
        private XPTable.Models.TableModel tmlEDC;

        /// <summary>
        /// Container the designer uses to track components that need disposing with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The control fields below are created and laid out by InitializeComponent, so they are
        /// null until the constructor has called it.
        /// </summary>
        private ExtendedDotNET.Controls.Panels.Panel panel2;
        private PictureBox pictureBox1;
        private Label label1;
        private C1StatusBar c1StatusBar1;
        private C1DockingTab dockTabConfig;
        private C1DockingTabPage tabDatabase;
        private C1DockingTabPage tabManageData;
        private C1DockingTabPage tabReceiptPrinter;
        private C1DockingTabPage tabDisplayAndPort;
        private TextBox edtDatabase;
        private TextBox edtIPAddress;
        private Label label3;
        private Label label2;
        private MyXPButton.MyXPButton btnConnectDb;
        private Label txtShopID;
        private ComboBox cbxShopName;
        private Label label4;
        private Label txtComputerID;
        private ComboBox cbxComputerName;
        private Label label6;
        private MyXPButton.MyXPButton btnSaveDatabase;
        private MyXPButton.MyXPButton btnClose;
        private Label txtRegionID;
        private ComboBox cbxRegionName;
        private Label label9;
        private Label label10;
        private MyXPButton.MyXPButton btnExchangeDataBrowseFolder;
        private TextBox edtExchangeDataFolder;
        private NumericUpDown numMaxDaysBackupData;
        private Label label12;
        private Label label11;
        private TextBox edtExportDataType;
        private Label label13;
        private CheckBox chkClearDatabase;
        private CheckBox chkBackupDatabase;
        private MyXPButton.MyXPButton btnSaveManageData;
        private MyXPButton.MyXPButton btnSaveReceiptPrinter;
        private MyXPButton.MyXPButton btnBrowseBackupDbFolder;
        private TextBox edtBackupDatabaseFolder;
        private Label label5;
        private GroupBox groupBox1;
        private TextBox edtWebServiceUrl;
        private NumericUpDown numWebServiceInterval;
        private Label label8;
        private Label label14;
        private Label label7;
        private MyXPButton.MyXPButton btnDataTypeDetail;
        private ComboBox cbxPrinterType;
        private Label label15;
        private MyXPButton.MyXPButton btnRefreshPrinter;
        private Label label16;
        private NumericUpDown numMarginTop;
        private NumericUpDown numPaperSize;
        private Label label20;
        private Label label18;
        private Label label19;
        private Label label17;
        private NumericUpDown numMarginLeft;
        private Label label22;
        private Label label21;
        private MyXPButton.MyXPButton btnBrowseFrontSysFolder;
        private TextBox edtFrontSysFolder;
        private Label label30;
        private TextBox edtLogoLinkWebUrl;
        private Label label31;
        private MyXPButton.MyXPButton btnClearWebUrl;
        private ComboBox cbxWebBrowserType;
        private Label label32;
        private NumericUpDown numSatisfyComPort;
        private Label label33;
        private MyXPButton.MyXPButton btnSaveDisplayPort;
        private ComboBox cbxPrinterName;
        private CheckBox chkFrontWriteLogFile;
        private System.Windows.Forms.Panel panelPrinter;
        private System.Windows.Forms.Panel panelOPos;
        private ComboBox cbx_OPosFontCodePage;
        private TextBox edtOPOS_PrinterName;
        private Label label35;
        private Label label34;
        private ComboBox cbxDrawerPortType;
        private Label label36;
        private Label label38;
        private NumericUpDown numDrawerPort;
        private Label label37;
        private GroupBox groupBox3;
        private NumericUpDown numPoleDisplayLine;
        private Label label40;
        private NumericUpDown numPoleDisplayPort;
        private Label label39;
        private TextBox edtPoleDefaultText;
        private Label label41;
        private C1DockingTabPage tabReceiptFont;
        private MyXPButton.MyXPButton btnSaveReceiptFont;
        private MyXPButton.MyXPButton btnDefaultReceiptFont;
        private System.Windows.Forms.Panel panel1;
        private MyXPButton.MyXPButton btnBrowseFooterFont;
        private MyXPButton.MyXPButton btnBrowseTotalPriceFont;
        private Label label23;
        private MyXPButton.MyXPButton btnBrowseProductPaymentFont;
        private Label label24;
        private MyXPButton.MyXPButton btnBrowseTableNoFont;
        private Label label25;
        private MyXPButton.MyXPButton btnBrowseHeaderDetailFont;
        private Label label26;
        private MyXPButton.MyXPButton btnBrowseOtherLineHeaderFont;
        private Label label27;
        private MyXPButton.MyXPButton btnBrowseFirstLineHeaderFont;
        private Label label28;
        private TextBox edtPrintFooterFont;
        private Label label29;
        private TextBox edtPrintTotalPriceFont;
        private TextBox edtPrintFirstLineHeaderFont;
        private TextBox edtPrintProductPaymentFont;
        private TextBox edtPrintOtherLineHeaderFont;
        private TextBox edtPrintTableNoFont;
        private TextBox edtPrintHeaderDetailFont;
        private GroupBox groupBox2;
        private C1DockingTabPage tabKithenFont;
        private System.Windows.Forms.Panel panel3;
        private Label label42;
        private MyXPButton.MyXPButton btnBrowseKitchenComponentFont;
        private Label label43;
        private MyXPButton.MyXPButton btnBrowseKitchenCommentFont;
        private Label label44;
        private MyXPButton.MyXPButton btnBrowseKitchenDetailFont;
        private Label label45;
        private MyXPButton.MyXPButton btnBrowseKitchenTransFont;
        private Label label46;
        private MyXPButton.MyXPButton btnBrowseKitchenHeaderFont;
        private TextBox edtKitchenHeaderFont;
        private TextBox edtKitchenComponentFont;
        private TextBox edtKitchenTransFont;
        private TextBox edtKitchenCommentFont;
        private TextBox edtKitchenDetailFront;
        private MyXPButton.MyXPButton btnDefaultKitchenFont;
        private MyXPButton.MyXPButton btnSaveKitchenFont;
        private MyXPButton.MyXPButton btnBrowseReceiptLogoFile;
        private TextBox edtReceiptLogoFileName;
        private Label label49;
        private PictureBox picReceiptLogoImg;
        private MyXPButton.MyXPButton btnClearReceiptLogoFile;
        private PictureBox pictureBox2;
        private PictureBox pictureBox3;
        private PictureBox pictureBox4;
        private PictureBox pictureBox5;
        private PictureBox pictureBox6;
        private PictureBox pictureBox7;
        private Label label47;
        private C1DockingTabPage tabFingerPrint;
        private PictureBox pictureBox8;
        private MyXPButton.MyXPButton myXPButton1;
        private CheckBox checkBox1;
        private Label label48;
        private Label label50;
        private NumericUpDown numericUpDown1;
        private CheckBox checkBox3;
        private CheckBox checkBox2;
        private Label label52;
        private Label label51;
        private NumericUpDown numericUpDown3;
        private NumericUpDown numericUpDown2;
        private CheckBox checkBox5;
        private CheckBox checkBox4;
        private Label label53;
        private PictureBox pictureBox9;
        private MyXPButton.MyXPButton myXPButton2;
        private TextBox textBox1;
        private Label label54;
        private MyXPButton.MyXPButton myXPButton3;
        private ComboBox comboBox1;
        private CheckBox checkBox6;
        private MyXPButton.MyXPButton myXPButton7;
        private MyXPButton.MyXPButton myXPButton6;
        private MyXPButton.MyXPButton myXPButton5;
        private MyXPButton.MyXPButton myXPButton4;
        private ComboBox comboBox5;
        private ComboBox comboBox4;
        private ComboBox comboBox3;
        private ComboBox comboBox2;
        private CheckBox checkBox10;
        private CheckBox checkBox9;
        private CheckBox checkBox8;
        private CheckBox checkBox7;
        private TextBox edtHQIPServer;
        private Label label55;
        private MyXPButton.MyXPButton btnSaveRegionHQ;
        private GroupBox grpShopType;
        private RadioButton rbShopTypeHqBranch;
        private RadioButton rbShopTypeStandAlone;
        private MyXPButton.MyXPButton btnBrowseBackupDbFolder2;
        private TextBox edtBackupDatabaseFolder2;
        private Label label56;
        private GroupBox groupBox4;
        private XPTable.Models.Table tblEDC;
        private CheckBox chkWebServiceAutoCloseProgram;
        private CheckBox chkWebServiceShowExitMenu;
        private ComboBox cbxPoleBaudRate;
        private Label label57;
        private ComboBox cbxDrawerBaudRate;
        private Label label58;
        private NumericUpDown numPingPassTimes;
        private Label LblPingPassTimes;
        private NumericUpDown numTotalPingTimes;
        private Label label59;
        private NumericUpDown numFtpRetryTimes;
        private Label label61;
        private NumericUpDown numPingTimeSec;
        private Label label60;
        private Label label62;
        private ComboBox cbxIntervalCheckHQConnThread;
        private CheckBox chkCheckHQConnThread;
        private Label label63;
        private ComboBox cbxIntervalAutoLockScreen;
        private CheckBox chkAutoLockScreen;
        private TextBox edtCrmServiceUrl;
        private Label label64;
        private TextBox edtLocalServerIPAddress;
        private Label label65;
        private CheckBox chkAutoGetFtpFilesWhenLogin;
        private MyXPButton.MyXPButton btnTestPoleDisplay;
        private SerialPort sPort;
        private MyXPButton.MyXPButton btnOpenDrawer;
        private GroupBox groupBox5;
        private Label label66;
        private ComboBox cbxPoleDisplayType;
        private PictureBox pictureBox10;
        private PictureBox pictureBox11;
        private Label txtAppVersion;
        private TextBox edtIPSecondDisplay;
        private Label label68;
        private CheckBox chkOptimizeMode;
        private CheckBox chkUseEdcASyncMode;
        private NumericUpDown numDigitalScaleComPort;
        private Label label67;
        private MyXPButton.MyXPButton btnGetDigitalScale;
        private CheckBox chkAutoStartMySqlGuard;
        private NumericUpDown numEdcTimeOutSec;
        private Label label69;
        private Label label70;
        private CheckBox chkAutoExpandMenuItem;
        private NumericUpDown numHeightAlertPrinter;
        private Label label71;
        private MyXPButton.MyXPButton btnSetDefHeightAlertPrinter;
        private NumericUpDown numChkPingPort;
        private Label label72;
        private MyXPButton.MyXPButton btnSetDefPingPort;
        private NumericUpDown numDaysKeepData;
        private Label label73;
        private C1DockingTabPage tabSecondDisplay;
        private MyXPButton.MyXPButton btnSaveSecondDisplay;
        private PictureBox pictureBox12;
        private GroupBox groupBox6;
        private RadioButton rbDisplayImage;
        private RadioButton rbDisplayVideo;
        private Label label75;
        private Label label74;
        private NumericUpDown numSecShowImage;
        private System.Windows.Forms.Panel panelSecDisplay;
        private MyXPButton.MyXPButton btnRunPreviewSecDisplay;
        private PictureBox pictureBox13;
        private PictureBox pictureBox14;
        private MyXPButton.MyXPButton btnStopPreviewSecDisplay;
        private MyXPButton.MyXPButton btnBrowseKitchenCustomerSumFont;
        private Label label77;
        private TextBox edtKitchenCustomerSumFont;
        private MyXPButton.MyXPButton btnBrowseKitchenPriceSumFont;
        private Label label76;
        private TextBox edtKitchenPriceSumFont;
        private Label label79;
        private Label label78;
        private Label label80;
        private C1DockingTabPage tabInterfacePMS;
        private GroupBox grpupHotelInterface;
        private Label label81;
        private ComboBox cbxHotelInterfaceType;
        private Label label82;
        private Label label83;
        private TextBox edtHotelPMSIPAddress;
        private MyXPButton.MyXPButton btnSaveInterfacePMS;
        private NumericUpDown numHotelPMSPort;
        private GroupBox groupBox7;
        private RadioButton rbActiveFtpMode;
        private RadioButton rbPassiveFtpMode;
        private MyXPButton.MyXPButton btnBrowseCertFile;
        private TextBox edtFtpsCertFile;
        private CheckBox chkUseFtpSecure;
        private MyXPButton.MyXPButton btnDefFtpPort;
        private NumericUpDown numFtpPort;
        private Label label84;
        private MyXPButton.MyXPButton btnClearCertFile;
        private CheckBox chkShowConfirmShutdownWhenEndDay;
        private Label label85;
        private Label txtBkSecDisplayColor;
        private Label label88;
        private Label label87;
        private TextBox edtVoucherServiceUrl;
        private Label label86;
        private TextBox edtLoyaltyServiceUrl;
        private Label label89;
        private TextBox txtReceiptLineRatio;
        private Label lblReceiptLineRatio;
        private MyXPButton.MyXPButton btnBrowseCashChangeFont;
        private Label lblPrintCashChangeFont;
        private TextBox edtPrintCashChangeFont;
        private MyXPButton.MyXPButton cmdClearWebServiceCertificate;
        private MyXPButton.MyXPButton cmdSetWebServiceCertificate;
        private TextBox txtWebServiceCertificate;
        private Label lblWebServiceCertificate;

        /// <summary>
        /// InitializeComponent has to run first, because FormMain_Load and the other handlers use
        /// the control fields it sets up.
        /// </summary>
        public FormMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs once when the form is first loaded; the steps are ordered so the config path is set
        /// and checked before the settings are read, and the tab is chosen last.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            // Reads the version resource of the running executable; the label shows "V." followed
            // by FileVersion, so a file version of a.b.c.d appears as "V.a.b.c.d".
            FileVersionInfo info = FileVersionInfo.GetVersionInfo(Application.ExecutablePath);
            txtAppVersion.Text = "V." + info.FileVersion;

            // GetDirectoryName returns the folder without a trailing separator, which is why a
            // backslash is added before the file name, giving "<exe folder>\pRoMiSeFrontRes.xml".
            string sExePath = Path.GetDirectoryName(Application.ExecutablePath);
            szConfigXmlFileName = sExePath + "\\pRoMiSeFrontRes.xml";
            if (!File.Exists(szConfigXmlFileName))
            {
                //Front Config Xml File Not Found/Please contact Administrator/Error
                MessageBox.Show("Error!...Config file not found. Please contact administrator", "< Error load config >", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Returning here leaves the form shown but unfilled: no settings are loaded, the
                // EDC grid gets no columns, tmlEDC stays null and the tab selection is not
                // changed.
                return;
            }
            // Called only after the existence check, so it always sees a path to a file that was
            // present at the moment of checking.
            LoadXmlConfigSetting();

            // The EDC grid gets its columns and an empty row model here, after the settings load
            // and before the tab switch.
            InitialTableViewSettingEDC();

            //Display Database Tab
            dockTabConfig.SelectedTab = tabDatabase;
        }

        /// <summary>
        /// Application.Exit closes every open form of the application and ends its message loop,
        /// not just this window.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Builds the five EDC grid columns (number, PayID, pay type name, EDC type, serial port
        /// button) and attaches a fresh, empty row model.
        /// </summary>
        private void InitialTableViewSettingEDC()
        {

            // BeginUpdate and EndUpdate bracket the column and renderer changes so the table
            // repaints once when they are all in place.
            tblEDC.BeginUpdate();

            // Column widths are in pixels; the fixed widths are 40, 80, 180 and 115, plus 25 held
            // back, 440 in all.
            XPTable.Models.TextColumn zColNoEdc = new XPTable.Models.TextColumn("#", 40);
            zColNoEdc.Alignment = XPTable.Models.ColumnAlignment.Left;
            XPTable.Models.TextColumn zColPayIDEdc = new XPTable.Models.TextColumn("PayID", 80);
            // PayID, pay type name and EDC type are made read-only; the number column and the
            // serial port button column keep the column default.
            zColPayIDEdc.Editable = false;
            zColPayIDEdc.Alignment = XPTable.Models.ColumnAlignment.Center;
            // The name column takes whatever width is left: with tblEDC.Width at 800 it gets 800 -
            // 40 - 80 - 180 - 115 - 25 = 360 pixels. The width is read once here, so later
            // resizing of the table does not change it.
            XPTable.Models.TextColumn zColPayTypeNameEdc = new XPTable.Models.TextColumn("PayTypeName", tblEDC.Width - 40 - 80 - 180 - 115 - 25);
            zColPayTypeNameEdc.Editable = false;
            XPTable.Models.TextColumn zColEdcTypeEdc = new XPTable.Models.TextColumn("EDC Type", 180);
            zColEdcTypeEdc.Editable = false;
            zColEdcTypeEdc.Alignment = XPTable.Models.ColumnAlignment.Center;
            // A button column, so each row shows a clickable cell for choosing that payment's
            // serial port rather than a text cell.
            XPTable.Models.ButtonColumn zColSerialPortEdc = new XPTable.Models.ButtonColumn("Serial Port", 115);

            // The order in this array fixes the on-screen column order and the cell index each row
            // must use: 0 number, 1 PayID, 2 name, 3 EDC type, 4 serial port.
            tblEDC.ColumnModel = new XPTable.Models.ColumnModel(new XPTable.Models.Column[] { zColNoEdc, zColPayIDEdc, zColPayTypeNameEdc, zColEdcTypeEdc, zColSerialPortEdc });

            // Replaces the default header drawing with a gradient header renderer.
            tblEDC.HeaderRenderer = new XPTable.Renderers.GradientHeaderRenderer();

            tblEDC.EndUpdate();

            // A new model is created each time this runs, so calling it again drops any rows
            // already held in tmlEDC.
            tmlEDC = new XPTable.Models.TableModel();
            // Rows are made 15 pixels taller than the model's default height, for example 15 + 15
            // = 30 if the default were 15.
            tmlEDC.RowHeight += 15;

            // Rows added to tmlEDC from here on appear in tblEDC, since the table now uses this
            // model.
            tblEDC.TableModel = tmlEDC;
        }

        /// <summary>
        /// Fills cbxPrinterName with the Name property of each printer returned by a WMI query on
        /// Win32_Printer, showing a wait cursor during the query.
        /// </summary>
        private void RefreshPrinterName()
        {
            //Refreshing Printers List...
            Cursor.Current = Cursors.WaitCursor;

            // The list is cleared first so repeated refreshes replace the names instead of
            // appending duplicates.
            cbxPrinterName.Items.Clear();

            // Get the list of the installed printers
            ManagementScope scope = new ManagementScope("\\root\\cimv2");
            // Connect opens the WMI namespace root\cimv2 on the local machine and throws if that
            // connection cannot be made.
            scope.Connect();

            // Win32_Printer returns one object per printer known to Windows, local and network;
            // the query text selects every property though only Name is read.
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_Printer");
            ManagementObjectCollection printers = searcher.Get();

            string szName = "";
            // Names are added in the order WMI returns them; the combo box does no sorting or
            // duplicate check here, so two printers with the same name would both appear.
            foreach (ManagementObject service in printers)
            {
                // szName holds only the latest printer's name; after the loop it keeps the last
                // one added, or stays empty if no printers were found.
                szName = service["Name"].ToString();
                cbxPrinterName.Items.Add(szName);
                // Each WMI object is disposed as soon as its name has been copied into a string,
                // since nothing else keeps a reference to it.
                service.Dispose();
            }
            // The WMI objects are released as soon as the list is filled.
            printers.Dispose();
            searcher.Dispose();

            // Resets the cursor once the list is filled; if no printers exist the combo box is
            // simply left empty.
            Cursor.Current = Cursors.Default;
        }
    }
}
