/*
 * Drives FormMain's device test buttons and checks what reaches each device: either bytes written
 * to a serial port or lines printed to standard output. Socat starts a relay and waits for its
 * link file to appear, Stop ends the relay, and Output captures both managed and native standard
 * output around an action by swapping file descriptor 1. The serial tests start socat before
 * clicking and stop it before reading the file it writes.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using pRoMiSeFrontConfig;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The devices: COM ports are ptys made by socat in the exe's folder (the test command preloads
    /// libptyioctl.so); the OPOS and drawer stand-ins print what they are told.
    /// </summary>
    public class DeviceTests
    {
        /// <summary>
        /// dup and dup2 come from the C library and work on raw file descriptors, which is the
        /// level where native code writes its standard output.
        /// </summary>
        [DllImport("libc")]
        static extern int dup(int fd);

        [DllImport("libc")]
        static extern int dup2(int fd, int fd2);

        /// <summary>What the action writes to standard output, from .NET and from native code.</summary>
        static string Output(Action action)
        {
            // The file is recreated on every call, so each result holds only that action's output.
            string file = Path.Combine(Ui.Dir, "stdout.txt");
            TextWriter console = Console.Out;
            // Keeps a duplicate of descriptor 1 so that the real standard output can be restored
            // afterwards.
            int saved = dup(1);
            using (FileStream stream = new FileStream(file, FileMode.Create))
            {
                // Points descriptor 1 at the file, so anything native code writes to standard
                // output lands there as well.
                dup2((int)stream.SafeFileHandle.DangerousGetHandle(), 1);
                // Console.Out is replaced by a writer on the redirected standard output. AutoFlush
                // sends each .NET write to the file at once, so nothing is still buffered when the
                // file is read back.
                StreamWriter writer = new StreamWriter(Console.OpenStandardOutput()) { AutoFlush = true };
                Console.SetOut(writer);
                try
                {
                    action();
                }
                finally
                {
                    // The finally block restores both the .NET writer and descriptor 1 even when
                    // the action throws, so later output is not sent to the file.
                    Console.SetOut(console);
                    dup2(saved, 1);
                }
            }
            // The file is read only after the using block has closed the FileStream.
            return File.ReadAllText(file);
        }

        static Process Socat(string args, string link)
        {
            // The link is deleted first so the wait below cannot mistake an old link for the new
            // one.
            File.Delete(Path.Combine(Ui.Dir, link));
            Process socat = Process.Start(new ProcessStartInfo("socat", args) { WorkingDirectory = Ui.Dir, UseShellExecute = false });
            // Polls every 100 ms for up to 50 tries, about 5 seconds. The process is returned
            // whether or not the link appeared.
            for (int i = 0; i < 50 && !File.Exists(Path.Combine(Ui.Dir, link)); i++)
                Thread.Sleep(100);
            return socat;
        }

        static void Stop(Process socat)
        {
            socat.Kill();
            // Waiting after Kill makes sure socat has exited before the test reads its file or
            // deletes its link.
            socat.WaitForExit();
        }

        /// <summary>
        /// Port 5 reaches a relay that copies everything written to COM5 into pole.bin, and the
        /// expected bytes are a fixed prefix followed by the default text. Port 0 is expected to
        /// send nothing and show no message. Port 5 after the relay has stopped shows the pole
        /// display error.
        /// </summary>
        [Fact]
        public void PoleDisplay_SerialSendsResetAndText_Port0SendsNothing_MissingPortShowsError()
        {
            string sent = Path.Combine(Ui.Dir, "pole.bin");
            File.Delete(sent);
            Process socat = Socat("-u pty,raw,echo=0,link=COM5 OPEN:pole.bin,creat", "COM5");
            using (FormMain form = Ui.Start(("DisplayAndPortSetting/SerialPortType", 1), ("DisplayAndPortSetting/PoleDisplayPort", 5),
                ("DisplayAndPortSetting/PoleDisplayDefaultDisplayText", "WELCOME")))
            {
                Assert.Empty(Ui.Modal(() => form.ClickOn("btnTestPoleDisplay")));
                // Gives the bytes time to pass through socat into pole.bin before the relay is
                // stopped.
                Thread.Sleep(300);
                Stop(socat);
                // "WELCOME"u8 is the UTF-8 bytes of the text, appended after the six fixed bytes.
                Assert.Equal(new byte[] { 0x1F, 0x43, 0x1F, 0x1F, 0x01, 0x0C }.Concat("WELCOME"u8.ToArray()), File.ReadAllBytes(sent));

                form.Get<NumericUpDown>("numPoleDisplayPort").Value = 0;
                Assert.Empty(Ui.Modal(() => form.ClickOn("btnTestPoleDisplay")));
                form.Get<NumericUpDown>("numPoleDisplayPort").Value = 5;
                Assert.StartsWith("Error! Pole Display|", Ui.Modal(() => form.ClickOn("btnTestPoleDisplay")).Single());
            }
        }

        [Fact]
        public void PoleDisplay_OposClaimsSendsAndReleasesDevice100()
        {
            // With port type 4 the test expects the OPOS calls on device 100 in claim, send,
            // release order, and the text sent is the default text followed by a fixed caption.
            using (FormMain form = Ui.Start(("DisplayAndPortSetting/SerialPortType", 4), ("DisplayAndPortSetting/PoleDisplayDefaultDisplayText", "HELLO")))
                Assert.Equal("ClaimPoleDisplay 100\nSendPoleDiplayText 100 HELLO | Pole Display Testing\nReleaseClaimPoleDisplay 100\n",
                    Output(() => form.ClickOn("btnTestPoleDisplay")));
        }

        /// <summary>
        /// Drawer types at indices 3 to 5 claim, open and release OPOS devices 100, 101 and 102.
        /// Index 6 calls the interface library's initial, set high, set low and release steps, and
        /// shows a cannot-load message when that library file has been moved away.
        /// </summary>
        [Fact]
        public void CashDrawer_OposDevices100To102_G615Library_MissingLibraryShowsMessage()
        {
            using (FormMain form = Ui.Start())
            {
                ComboBox type = form.Get<ComboBox>("cbxDrawerPortType");
                type.SelectedIndex = 6;
                string library = Path.Combine(Ui.Dir, "G615-CD-Interface.dll");
                // The library is renamed rather than deleted, and the finally block puts it back
                // even if the assertion fails, so later steps and tests still find it.
                File.Move(library, library + ".away");
                try
                {
                    Assert.StartsWith("|Cannot load dll G615-CD-Interface.dll", Ui.Modal(() => form.ClickOn("btnOpenDrawer")).Single());
                }
                finally
                {
                    File.Move(library + ".away", library);
                }
                string printed = "";
                foreach (int index in new[] { 3, 4, 5, 6 })
                {
                    type.SelectedIndex = index;
                    printed += Output(() => form.ClickOn("btnOpenDrawer"));
                }
                Assert.Equal(string.Concat(new[] { 100, 101, 102 }.Select(d => "ClaimCashDrawer " + d + "\nSendCmdOpenCashDrawer " + d + "\nReleaseClaimCashDrawer " + d + "\n"))
                    + "C615CD_Initial\nC615CD_Set1stCashDrawer high\nC615CD_Set1stCashDrawer low\nC615CD_Release\n", printed);
            }
        }

        [Fact]
        public void DigitalScale_ShowsLineTheScaleSent()
        {
            // Two linked ptys: the form reads COM6 while the test writes into scale-in, and the
            // wait is for the scale-in link.
            Process socat = Socat("pty,raw,echo=0,link=COM6 pty,raw,echo=0,link=scale-in", "scale-in");
            string weight = null;
            using (FormMain form = Ui.Start(("DisplayAndPortSetting/DigitalScalePort", 6)))
            {
                Ui.Modal(() => form.ClickOn("btnGetDigitalScale"), dlg =>
                {
                    Label label = Ui.All(dlg).OfType<Label>().Single();
                    // Two complete lines and a partial one are sent. The label is expected to show
                    // the last complete line with its leading spaces removed, 1.234 kg, rather
                    // than the first line or the unfinished 1.2.
                    File.WriteAllText(Path.Combine(Ui.Dir, "scale-in"), "  1.230 kg\r\n  1.234 kg\r\n  1.2");
                    // Polls up to 50 times at 100 ms and pumps messages between tries, so the
                    // label can be updated while this dialog handler is running.
                    for (int i = 0; i < 50 && label.Text == ""; i++)
                    {
                        Thread.Sleep(100);
                        Application.DoEvents();
                    }
                    weight = label.Text;
                    dlg.Close();
                });
            }
            Stop(socat);
            Assert.Equal("1.234 kg", weight);
        }

        /// <summary>
        /// Both port 0 and port 9 must show the digital scale error. Any FormMsgDlg that opens is
        /// closed so the click can return, and Contains is used because more than one message may
        /// be seen.
        /// </summary>
        [Fact]
        public void DigitalScale_Port0OrUnopenablePortShowsError()
        {
            foreach (int port in new[] { 0, 9 })
            {
                using (FormMain form = Ui.Start(("DisplayAndPortSetting/DigitalScalePort", port)))
                {
                    var seen = Ui.Modal(() => form.ClickOn("btnGetDigitalScale"), dlg =>
                    {
                        if (dlg is FormMsgDlg)
                            dlg.Close();
                    });
                    Assert.Contains(seen, text => text.StartsWith("Error! Digital Scale|"));
                }
            }
        }
    }
}
