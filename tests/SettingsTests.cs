/*
 * Checks that each settings tab of FormMain stores its controls in the profile and that a reopened
 * form shows them again. A test sets controls, clicks a save button, reads the stored entries
 * through Saved, and then opens a second form to check the reloaded values. Several tests pin down
 * conversions between controls and stored text: one-based indexes, trimmed text, the EDC timeout
 * floor, font strings parsed into Font objects, and colours stored as ARGB integers.
 */
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using pRoMiSeFrontConfig;
using Xunit;

namespace Tests
{
    public class SettingsTests
    {
        /// <summary>
        /// Stored values are compared as text, so numbers appear as strings such as "14".
        /// </summary>
        static string Saved(string section, string entry)
        {
            return Ui.Profile().GetValue(section, entry, "(missing)");
        }

        [Fact]
        public void Start_ShowsVersionAndTabs_MissingConfigShowsError()
        {
            // Only the IP entry is set, and it is expected to appear unchanged in edtIPAddress.
            using (FormMain form = Ui.Start(("FrontDataSetting/IPAddress", "10.0.0.9")))
            {
                // FileVersionInfo reads the version of the running executable, so the expected
                // label is computed rather than fixed.
                Assert.Equal("V." + FileVersionInfo.GetVersionInfo(Application.ExecutablePath).FileVersion, form.Text("txtAppVersion"));
                Assert.Equal(new[] { "Database", "Manage Data", "Receipt Printer", "Receipt Font", "Kitchen Font", "Display && Port", "Second Display", "Interface PMS" },
                    form.Get<TabControl>("dockTabConfig").TabPages.Cast<TabPage>().Select(p => p.Text));
                Assert.Equal("10.0.0.9", form.Text("edtIPAddress"));
            }
            File.Delete(Ui.ConfigFile);
            FormMain missing = null;
            // missing is assigned inside the lambda so that the form, which is still created after
            // the error, can be disposed.
            var seen = Ui.Modal(() => missing = Ui.Open());
            Assert.Equal("< Error load config >|Error!...Config file not found. Please contact administrator", seen.Single());
            missing.Dispose();
        }

        /// <summary>
        /// Covers trimming (the trailing space on the IP is dropped) and the clear buttons (the web
        /// URL and certificate end up empty). It also covers the checkboxes that enable their
        /// interval combos and one-based storage: lock-screen index 8 is saved as 9 and read back
        /// as index 8.
        /// </summary>
        [Fact]
        public void DatabaseTab_SavesAndReloads()
        {
            using (FormMain form = Ui.Start())
            {
                form.Get<TextBox>("edtIPAddress").Text = "127.0.0.1 ";
                form.Get<TextBox>("edtDatabase").Text = "shopdb";
                form.Get<TextBox>("edtLogoLinkWebUrl").Text = "http://logo";
                // Clear is clicked after a URL has been typed, so the stored LogoLinkWebUrl is
                // expected to be empty.
                form.ClickOn("btnClearWebUrl");
                form.Get<ComboBox>("cbxWebBrowserType").SelectedIndex = 0;
                form.Get<NumericUpDown>("numWebServiceInterval").Value = 45;
                form.Get<TextBox>("edtCrmServiceUrl").Text = "http://crm";
                form.Get<TextBox>("txtWebServiceCertificate").Text = "old.cer";
                form.ClickOn("cmdClearWebServiceCertificate");
                form.Get<CheckBox>("chkCheckHQConnThread").Checked = false;
                form.Get<CheckBox>("chkAutoLockScreen").Checked = true;
                form.Get<ComboBox>("cbxIntervalAutoLockScreen").SelectedIndex = 8;
                form.Get<CheckBox>("chkOptimizeMode").Checked = true;
                // Unchecking chkCheckHQConnThread disables its interval combo, while checking
                // chkAutoLockScreen enables its own.
                Assert.False(form.Get<ComboBox>("cbxIntervalCheckHQConnThread").Enabled);
                Assert.True(form.Get<ComboBox>("cbxIntervalAutoLockScreen").Enabled);
                Assert.StartsWith("Save Database Setting Complete.|", Ui.Modal(() => form.ClickOn("btnSaveDatabase")).Single());
            }
            Assert.Equal("127.0.0.1", Saved("FrontDataSetting", "IPAddress"));
            Assert.Equal("", Saved("FrontDataSetting", "LogoLinkWebUrl"));
            Assert.Equal("9", Saved("FrontDataSetting", "IntervalAutoLockScreenWhenIdle"));
            using (FormMain form = Ui.Open())
            {
                Assert.Equal("shopdb", form.Text("edtDatabase"));
                Assert.Equal(0, form.Get<ComboBox>("cbxWebBrowserType").SelectedIndex);
                Assert.Equal(45, form.Get<NumericUpDown>("numWebServiceInterval").Value);
                Assert.Equal("http://crm", form.Text("edtCrmServiceUrl"));
                Assert.Equal("", form.Text("txtWebServiceCertificate"));
                Assert.False(form.Get<CheckBox>("chkCheckHQConnThread").Checked);
                Assert.Equal(8, form.Get<ComboBox>("cbxIntervalAutoLockScreen").SelectedIndex);
                Assert.True(form.Get<CheckBox>("chkOptimizeMode").Checked);
            }
        }

        /// <summary>
        /// Stored intervals are one-based, so 3 shows index 2. A stored 0 is clamped to index 0 for
        /// the HQ-check combo, while the lock-screen combo is left at -1 with nothing selected.
        /// </summary>
        [Fact]
        public void IntervalCombos_AreOneBased_OnlyHQCheckIsClamped()
        {
            using (FormMain form = Ui.Start(("FrontDataSetting/IntervalCheckHQConnectionThread", 0), ("FrontDataSetting/IntervalAutoLockScreenWhenIdle", 0)))
            {
                Assert.Equal(0, form.Get<ComboBox>("cbxIntervalCheckHQConnThread").SelectedIndex);
                Assert.Equal(-1, form.Get<ComboBox>("cbxIntervalAutoLockScreen").SelectedIndex);
            }
            using (FormMain form = Ui.Start(("FrontDataSetting/IntervalCheckHQConnectionThread", 3)))
                Assert.Equal(2, form.Get<ComboBox>("cbxIntervalCheckHQConnThread").SelectedIndex);
        }

        [Fact]
        public void FolderBrowse_AddsTrailingBackslash()
        {
            // TrimEnd removes the trailing slash from the temp path, so the appended backslash is
            // the only separator at the end.
            string folder = Path.GetTempPath().TrimEnd('/');
            using (FormMain form = Ui.Start())
            {
                form.Get<TextBox>("edtFrontSysFolder").Text = folder;
                Ui.Modal(() => form.ClickOn("btnBrowseFrontSysFolder"), dlg => Ui.Press(dlg, "OK"));
                // The folder is expected back with a backslash appended after the dialog's OK.
                Assert.Equal(folder + "\\", form.Text("edtFrontSysFolder"));
                // A share keeps its leading double backslash.
                form.Get<TextBox>("edtExchangeDataFolder").Text = form.Get<TextBox>("edtFrontSysFolder").Text = @"\\server\share\";
                // No dialog action is passed for these two clicks, and both fields are expected to
                // keep the share path unchanged.
                Ui.Modal(() => form.ClickOn("btnBrowseFrontSysFolder"));
                Ui.Modal(() => form.ClickOn("btnExchangeDataBrowseFolder"));
                Assert.Equal(@"\\server\share\", form.Text("edtFrontSysFolder"));
                Assert.Equal(@"\\server\share\", form.Text("edtExchangeDataFolder"));
            }
        }

        /// <summary>
        /// Round trip of the ManageData tab. Folder text is kept exactly, including the mixed slash
        /// and backslash. The default-height button gives 36, and active FTP mode is stored as
        /// NetLinkFtpMode 1. The default buttons reset the ping port to 80 and the FTP port to 21,
        /// and clear empties the certificate file.
        /// </summary>
        [Fact]
        public void ManageDataTab_SavesAndReloads()
        {
            using (FormMain form = Ui.Start())
            {
                form.Get<TextBox>("edtExchangeDataFolder").Text = "/data/exchange\\";
                form.Get<NumericUpDown>("numMaxDaysBackupData").Value = 14;
                form.Get<CheckBox>("chkBackupDatabase").Checked = true;
                form.Get<NumericUpDown>("numChkPingPort").Value = 8080;
                form.ClickOn("btnSetDefHeightAlertPrinter");
                form.Get<NumericUpDown>("numFtpPort").Value = 2121;
                form.Get<RadioButton>("rbActiveFtpMode").Checked = true;
                form.Get<CheckBox>("chkUseFtpSecure").Checked = true;
                // The certificate browse button is expected to be enabled once chkUseFtpSecure is
                // checked.
                Assert.True(form.Get<Button>("btnBrowseCertFile").Enabled);
                form.Get<TextBox>("edtFtpsCertFile").Text = "ftps.cer";
                Assert.StartsWith("Save ManageData Setting Complete.|", Ui.Modal(() => form.ClickOn("btnSaveManageData")).Single());
            }
            Assert.Equal("14", Saved("ManageDataSetting", "MaxFileDayInBackup"));
            Assert.Equal("1", Saved("ManageDataSetting", "NetLinkFtpMode"));
            using (FormMain form = Ui.Open())
            {
                Assert.Equal("/data/exchange\\", form.Text("edtExchangeDataFolder"));
                Assert.True(form.Get<CheckBox>("chkBackupDatabase").Checked);
                Assert.Equal(8080, form.Get<NumericUpDown>("numChkPingPort").Value);
                Assert.Equal(36, form.Get<NumericUpDown>("numHeightAlertPrinter").Value);
                Assert.Equal(2121, form.Get<NumericUpDown>("numFtpPort").Value);
                Assert.True(form.Get<RadioButton>("rbActiveFtpMode").Checked);
                Assert.Equal("ftps.cer", form.Text("edtFtpsCertFile"));
                form.ClickOn("btnSetDefPingPort");
                form.ClickOn("btnDefFtpPort");
                form.ClickOn("btnClearCertFile");
                Assert.Equal(80, form.Get<NumericUpDown>("numChkPingPort").Value);
                Assert.Equal(21, form.Get<NumericUpDown>("numFtpPort").Value);
                Assert.Equal("", form.Text("edtFtpsCertFile"));
            }
        }

        /// <summary>
        /// An 8 by 8 bitmap is saved so the open dialog has a real image file to load. Its path is
        /// typed into the dialog's first empty combo box before Open is pressed, and clear is
        /// expected to remove both the name and the preview image.
        /// </summary>
        [Fact]
        public void ReceiptLogo_BrowseShowsPreview_ClearRemovesIt()
        {
            string logo = Path.Combine(Ui.Dir, "logo.png");
            using (Bitmap bmp = new Bitmap(8, 8))
                bmp.Save(logo);
            using (FormMain form = Ui.Start())
            {
                Ui.Modal(() => form.ClickOn("btnBrowseReceiptLogoFile"), dlg =>
                {
                    Ui.All(dlg).OfType<ComboBox>().First(c => c.Text == "").Text = logo;
                    Ui.Press(dlg, "Open");
                });
                Assert.Equal(logo, form.Text("edtReceiptLogoFileName"));
                Assert.NotNull(form.Get<PictureBox>("picReceiptLogoImg").Image);
                form.ClickOn("btnClearReceiptLogoFile");
                Assert.Equal("", form.Text("edtReceiptLogoFileName"));
                Assert.Null(form.Get<PictureBox>("picReceiptLogoImg").Image);
            }
        }

        /// <summary>
        /// The printer list stays disabled until Refresh is clicked. Two refreshes must not list
        /// any printer twice, and the saved name is selected. The type is stored one-based, so
        /// index 0 is stored as 1 and index 1 as 2. Switching the type swaps the printer panel for
        /// the OPOS panel, and the OPOS name is trimmed when saved.
        /// </summary>
        [Fact]
        public void ReceiptPrinter_RefreshListsPrintersOnce_TypeSwitchesPanels_SaveWritesNameAndType()
        {
            using (FormMain form = Ui.Start(("ReceiptPrinterSetting/ReceiptPrinterType", 1), ("ReceiptPrinterSetting/ReceiptPrinterName", "KitchenPrinter")))
            {
                form.Get<TabControl>("dockTabConfig").SelectedTab = form.Get<TabPage>("tabReceiptPrinter");
                ComboBox printers = form.Get<ComboBox>("cbxPrinterName");
                Assert.False(printers.Enabled);
                form.ClickOn("btnRefreshPrinter");
                form.ClickOn("btnRefreshPrinter");
                Assert.True(printers.Enabled);
                // OrderBy keeps the check independent of the order in which printers are reported,
                // while the exact two-item list still catches a duplicate from the second refresh.
                Assert.Equal(new[] { "KitchenPrinter", "ReceiptPrinter" }, printers.Items.Cast<string>().OrderBy(p => p));
                Assert.Equal("KitchenPrinter", printers.Text);
                printers.SelectedItem = "ReceiptPrinter";
                Ui.Modal(() => form.ClickOn("btnSaveReceiptPrinter"));
                Assert.Equal("ReceiptPrinter", Saved("ReceiptPrinterSetting", "ReceiptPrinterName"));
                Assert.Equal("1", Saved("ReceiptPrinterSetting", "ReceiptPrinterType"));

                form.Get<ComboBox>("cbxPrinterType").SelectedIndex = 1;
                Assert.True(form.Get<Panel>("panelOPos").Visible && !form.Get<Panel>("panelPrinter").Visible);
                form.Get<TextBox>("edtOPOS_PrinterName").Text = "OPOSPrinter ";
                Ui.Modal(() => form.ClickOn("btnSaveReceiptPrinter"));
                Assert.Equal("OPOSPrinter", Saved("ReceiptPrinterSetting", "ReceiptPrinterName"));
                Assert.Equal("2", Saved("ReceiptPrinterSetting", "ReceiptPrinterType"));
                form.Get<ComboBox>("cbxPrinterType").SelectedIndex = 0;
                Assert.True(form.Get<Panel>("panelPrinter").Visible && !form.Get<Panel>("panelOPos").Visible);
            }
        }

        /// <summary>
        /// Font text has the form "name, size pt, style code", and the font dialog pressed OK
        /// unchanged writes the same string back. A line ratio that is not a number is saved as
        /// 0.75, a valid 0.5 is kept, and the default button resets both the fonts and the ratio.
        /// </summary>
        [Fact]
        public void ReceiptFonts_DialogWritesNameSizeStyle_DefaultAndSave()
        {
            using (FormMain form = Ui.Start())
            {
                form.Get<TextBox>("edtPrintFooterFont").Text = "DejaVu Sans, 12pt, 1";
                Ui.Modal(() => form.ClickOn("btnBrowseFooterFont"), dlg => Ui.Press(dlg, "OK"));
                Assert.Equal("DejaVu Sans, 12pt, 1", form.Text("edtPrintFooterFont"));
                form.Get<TextBox>("edtPrintTableNoFont").Text = "DejaVu Sans, 9pt, 3";
                form.Get<TextBox>("txtReceiptLineRatio").Text = "abc";
                // "abc" cannot be parsed as a number, so the stored ratio is expected to fall back
                // to 0.75.
                Ui.Modal(() => form.ClickOn("btnSaveReceiptFont"));
                Assert.Equal("0.75", Saved("FontSetting", "ReceiptNextNoLine"));
                form.Get<TextBox>("txtReceiptLineRatio").Text = "0.5";
                Ui.Modal(() => form.ClickOn("btnSaveReceiptFont"));
                Assert.Equal("0.5", Saved("FontSetting", "ReceiptNextNoLine"));
                form.ClickOn("btnDefaultReceiptFont");
                Assert.Equal("Browallia New, 15.75pt, 0", form.Text("edtPrintFooterFont"));
                Assert.Equal("0.75", form.Text("txtReceiptLineRatio"));
            }
            // The table-number font edited before the saves is expected after reopening, while the
            // default-button reset, which was never saved, is not.
            using (FormMain form = Ui.Open())
                Assert.Equal("DejaVu Sans, 9pt, 3", form.Text("edtPrintTableNoFont"));
        }

        /// <summary>
        /// The style code is not read as a FontStyle bit mask: 3 gives Bold|Italic but 5 gives
        /// Strikeout, and 9 or a missing code gives Regular. A missing size or one that cannot be
        /// parsed falls back to 16.
        /// </summary>
        [Fact]
        public void FontSetting_ParsesStyleCodes_FallsBackOnBadParts()
        {
            using (FormMain form = Ui.Start())
            {
                // GetFontSettingInfo is a private instance method, so it is reached through
                // reflection with NonPublic | Instance, and the object Invoke returns is cast to
                // Font.
                var parse = typeof(FormMain).GetMethod("GetFontSettingInfo", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                Font Parse(string text) => (Font)parse.Invoke(form, new object[] { text });
                Assert.Equal(FontStyle.Bold | FontStyle.Italic, Parse("DejaVu Sans, 10pt, 3").Style);
                Assert.Equal(FontStyle.Strikeout, Parse("DejaVu Sans, 10pt, 5").Style);
                Assert.Equal(FontStyle.Regular, Parse("DejaVu Sans, 10pt, 9").Style);
                Assert.Equal(FontStyle.Regular, Parse("DejaVu Sans, 10pt").Style);
                Assert.Equal(16f, Parse("DejaVu Sans").Size);
                Assert.Equal(16f, Parse("DejaVu Sans, big, 1").Size);
            }
        }

        /// <summary>
        /// The seven kitchen font boxes are listed so the default button can be checked on each
        /// one. The saved price-sum font survives a reopen, while the later "x" edits and the
        /// reset, which were never saved, do not.
        /// </summary>
        [Fact]
        public void KitchenFonts_DialogDefaultResetsAllSeven_SaveReloads()
        {
            string[] fonts = { "edtKitchenHeaderFont", "edtKitchenTransFont", "edtKitchenDetailFront", "edtKitchenCommentFont", "edtKitchenComponentFont", "edtKitchenPriceSumFont", "edtKitchenCustomerSumFont" };
            using (FormMain form = Ui.Start())
            {
                form.Get<TextBox>("edtKitchenPriceSumFont").Text = "DejaVu Sans, 11pt, 2";
                Ui.Modal(() => form.ClickOn("btnBrowseKitchenPriceSumFont"), dlg => Ui.Press(dlg, "OK"));
                Assert.Equal("DejaVu Sans, 11pt, 2", form.Text("edtKitchenPriceSumFont"));
                Assert.StartsWith("Save Kitchen Font Setting Complete.|", Ui.Modal(() => form.ClickOn("btnSaveKitchenFont")).Single());
                foreach (string name in fonts)
                    form.Get<TextBox>(name).Text = "x";
                form.ClickOn("btnDefaultKitchenFont");
                Assert.All(fonts, name => Assert.Equal("Browallia New, 15.75pt, 0", form.Text(name)));
            }
            using (FormMain form = Ui.Open())
                Assert.Equal("DejaVu Sans, 11pt, 2", form.Text("edtKitchenPriceSumFont"));
        }

        /// <summary>
        /// Round trip of the display and port tab. Drawer port type index 4 is stored as 5, and an
        /// EDC timeout of 10 is stored and shown again as 15.
        /// </summary>
        [Fact]
        public void DisplayPortTab_SavesAndReloads_EdcTimeOutFlooredAt15()
        {
            using (FormMain form = Ui.Start())
            {
                form.Get<ComboBox>("cbxDrawerPortType").SelectedIndex = 4;
                form.Get<ComboBox>("cbxDrawerBaudRate").Text = "19200";
                form.Get<ComboBox>("cbxPoleDisplayType").SelectedIndex = 1;
                form.Get<NumericUpDown>("numPoleDisplayPort").Value = 7;
                form.Get<TextBox>("edtPoleDefaultText").Text = "WELCOME";
                form.Get<NumericUpDown>("numDigitalScaleComPort").Value = 3;
                form.Get<NumericUpDown>("numEdcTimeOutSec").Value = 10;
                Assert.StartsWith("Save Display & Port Setting Complete.|", Ui.Modal(() => form.ClickOn("btnSaveDisplayPort")).Single());
            }
            Assert.Equal("5", Saved("DisplayAndPortSetting", "DrawerSerialPortType"));
            Assert.Equal("15", Saved("BankEDC", "EdcTimeOutSec"));
            using (FormMain form = Ui.Open())
            {
                Assert.Equal(4, form.Get<ComboBox>("cbxDrawerPortType").SelectedIndex);
                Assert.Equal("19200", form.Text("cbxDrawerBaudRate"));
                Assert.Equal(1, form.Get<ComboBox>("cbxPoleDisplayType").SelectedIndex);
                Assert.Equal(7, form.Get<NumericUpDown>("numPoleDisplayPort").Value);
                Assert.Equal("WELCOME", form.Text("edtPoleDefaultText"));
                Assert.Equal(3, form.Get<NumericUpDown>("numDigitalScaleComPort").Value);
                Assert.Equal(15, form.Get<NumericUpDown>("numEdcTimeOutSec").Value);
            }
        }

        /// <summary>
        /// The colour text starts at -1, which as an ARGB value is opaque white, and the colour is
        /// stored as signed ARGB integer text. Clicking the colour label opens the palette, where
        /// the first control with a red background is clicked.
        /// </summary>
        [Fact]
        public void SecondDisplayTab_PaletteColourSavedAsArgb()
        {
            using (FormMain form = Ui.Start())
            {
                Assert.Equal("-1", form.Text("txtBkSecDisplayColor"));
                form.Get<RadioButton>("rbDisplayImage").Checked = true;
                form.Get<NumericUpDown>("numSecShowImage").Value = 25;
                Ui.Modal(() => form.ClickOn("txtBkSecDisplayColor"), dlg => Ui.Click(Ui.All(dlg).First(c => c.BackColor == Color.Red)));
                Assert.Equal(Color.Red.ToArgb().ToString(), form.Text("txtBkSecDisplayColor"));
                Assert.StartsWith("Save Second Display Setting Complete.|", Ui.Modal(() => form.ClickOn("btnSaveSecondDisplay")).Single());
            }
            Assert.Equal(Color.Red.ToArgb().ToString(), Saved("SecondDisplaySetting", "BackgroundColor"));
            using (FormMain form = Ui.Open())
            {
                Assert.True(form.Get<RadioButton>("rbDisplayImage").Checked);
                Assert.Equal(25, form.Get<NumericUpDown>("numSecShowImage").Value);
                // Reloading turns the stored integer back into the label's BackColor. Comparing
                // ToArgb on both sides compares the value rather than the named Color, which would
                // not equal one rebuilt from ARGB.
                Assert.Equal(Color.Red.ToArgb(), form.Get<Label>("txtBkSecDisplayColor").BackColor.ToArgb());
            }
        }

        /// <summary>
        /// Hotel interface index 1 is stored as 2, another one-based mapping, and the IP and port
        /// come back unchanged.
        /// </summary>
        [Fact]
        public void InterfacePMSTab_SavesAndReloads()
        {
            using (FormMain form = Ui.Start())
            {
                form.Get<ComboBox>("cbxHotelInterfaceType").SelectedIndex = 1;
                form.Get<TextBox>("edtHotelPMSIPAddress").Text = "10.2.2.2";
                form.Get<NumericUpDown>("numHotelPMSPort").Value = 9100;
                Assert.StartsWith("Save Interface PMS Setting Complete.|", Ui.Modal(() => form.ClickOn("btnSaveInterfacePMS")).Single());
            }
            Assert.Equal("2", Saved("InterfacePMSSetting", "HotelInterfaceType"));
            using (FormMain form = Ui.Open())
            {
                Assert.Equal(1, form.Get<ComboBox>("cbxHotelInterfaceType").SelectedIndex);
                Assert.Equal("10.2.2.2", form.Text("edtHotelPMSIPAddress"));
                Assert.Equal(9100, form.Get<NumericUpDown>("numHotelPMSPort").Value);
            }
        }

        /// <summary>
        /// Clicking Close is expected to dispose the form, and DoEvents then lets any queued window
        /// messages be processed before the test ends.
        /// </summary>
        [Fact]
        public void Close_EndsTheProgram()
        {
            FormMain form = Ui.Start();
            form.ClickOn("btnClose");
            Assert.True(form.IsDisposed);
            Application.DoEvents();
        }
    }
}

