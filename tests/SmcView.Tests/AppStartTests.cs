/*
 * Checks that settings files given as program arguments open as tabs in MainCont. This covers
 * files passed to its constructor and files a later start hands to the first instance over
 * remoting IPC. SavedFile writes a settings file holding only a customer name to a new temp path.
 * Each test then finds that file among MainCont's open tabs by its location. The channel is
 * unregistered in finally so its name is free again afterwards.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using Sydeza.SelvoVel;
using Sydeza.SelvoVel.SMCCodes;
using Sydeza.SmcView;
using Xunit;

namespace SmcView.Tests
{
    public class AppStartTests
    {
        /// <summary>
        /// A new Guid for each call keeps files from different tests apart; the extension defaults
        /// to .smc.
        /// </summary>
        internal static string SavedFile(string customer, string extension = ".smc")
        {
            var settings = new SMCSettings();
            settings.SetInstallInformation(InstallInformation.CustomerName, customer, UpdateReason.Gui);
            var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + extension);
            new SMCFileAccessWithZip().WriteToLocation(settings, file);
            return file;
        }

        [Fact]
        public void MainContOpensTheSmcArgumentAsATab()
        {
            Ui.Run(() =>
            {
                var file = SavedFile("Quay Street");
                var main = new MainCont(new[] { file });
                // Exactly one open tab must have this location, though other tabs may be open too.
                var opened = Assert.Single(main.OpenSettings, s => s.FileLocation == file);
                Assert.Equal("Quay Street", opened.GetInstallInformation(InstallInformation.CustomerName));
            });
        }

        [Fact]
        public void SecondInstanceArgumentsOpenInTheFirstOverIpc()
        {
            Ui.Run(() =>
            {
                var main = new MainCont(new string[0]);
                var channel = new IpcChannel("SMCView2IpcChannel");
                ChannelServices.RegisterChannel(channel, (object)channel is ISecurableChannel);
                // MainCont is handed to SingleInstance before the service is published, so
                // arguments that come over the channel have a control to open in.
                SingleInstance.SetControl(main);
                RemotingConfiguration.RegisterWellKnownServiceType(typeof(SingleInstance), "SMCView2RemoteObject", WellKnownObjectMode.Singleton);
                try
                {
                    var file = SavedFile("Pier Four");
                    // The URL joins the channel name and object URI registered above, so this call
                    // takes the same remote path a second process would.
                    var first = (ISingleInstance)Activator.GetObject(typeof(ISingleInstance), "ipc://SMCView2IpcChannel/SMCView2RemoteObject");
                    first.ProcessArguments(new[] { file });
                    Ui.WaitFor(() => main.OpenSettings.Any(s => s.FileLocation == file));

                    // A second start of the program, whose mutex Mono does not share, hands its
                    // file over the same channel.
                    var second = SavedFile("Pier Five");
                    // Both paths are quoted so spaces survive, and UseShellExecute false starts
                    // the runtime directly with this assembly and the file.
                    using (var start = Process.Start(new ProcessStartInfo("mono", "\"" + typeof(MainCont).Assembly.Location + "\" \"" + second + "\"") { UseShellExecute = false }))
                    {
                        try
                        {
                            Ui.WaitFor(() => main.OpenSettings.Any(s => s.FileLocation == second));
                            // The second process must hand its file over and also exit within ten
                            // seconds, rather than stay running as an instance of its own.
                            Assert.True(start.WaitForExit(10000));
                        }
                        finally
                        {
                            // This kill sits in finally, so a process that hangs or fails an
                            // assertion does not outlive the test.
                            if (!start.HasExited) start.Kill();
                        }
                    }
                }
                finally { ChannelServices.UnregisterChannel(channel); }
            });
        }
    }
}
