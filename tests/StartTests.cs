/*
 * Covers what runs before any window talks to the service: option parsing, finding which given
 * ports a named process listens on, the default host and port, and how HttpClient reports requests
 * that cannot connect.
 */
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using EvdaRen.CyraTroAiSDK.Plugin.API.Client;
using EvdaRen.CyraTroAiSDK.Plugin.API.Model;
using EvdaRen.CyraTroAiSDK.Plugin.Util;
using EvdaRen.CyraTroAiSDK.Plugin.Window.CameraAreaSetting;
using Xunit;

namespace EvdaRen.CyraTroAiSDK.Plugin.Tests
{
    /// <summary>
    /// What Program and the windows read before they talk to the service, and the client's
    /// failure path.
    /// </summary>
    public class StartTests
    {
        [Fact]
        public void ParseMapsEachOptionToTheArgumentAfterIt()
        {
            // A trailing -p with no value after it is left out of the result rather than mapped.
            var flags = CommandLine.Parse(new[] { "-m", "1", "-h", "127.0.0.1", "-w", "主窗口", "-p" });

            Assert.Equal("1", flags["-m"]);
            Assert.Equal("127.0.0.1", flags["-h"]);
            Assert.Equal("主窗口", flags["-w"]);
            Assert.False(flags.ContainsKey("-p"));
        }

        [Fact]
        public void ProcessNamePortsAreTheListeningOnesOfARunningProcess()
        {
            // Port 0 lets the OS pick; this process listens on that port, while the other port
            // from FreePort is already closed.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                var port = ((IPEndPoint)listener.LocalEndpoint).Port;
                var ports = new[] { Ui.FreePort(), port };

                // Only the port this process listens on comes back, and an unknown process name
                // yields none.
                Assert.Equal(new[] { port }, ProcessUtil.GetProcessNamePorts(Process.GetCurrentProcess().ProcessName, ports));
                Assert.Empty(ProcessUtil.GetProcessNamePorts("no-such-process-here", ports));
            }
            finally
            {
                listener.Stop();
            }
        }

        [Fact]
        public void StartWithNoArgumentsFallsBackTo8787()
        {
            using (var window = new CameraArea())
            {
                var api = Ui.Get<HttpClient>(window, "sdkApi");
                Assert.Equal("127.0.0.1:8787", api.Host + ":" + api.Port);
            }
        }

        [Fact]
        public void ClientTurnsAFailedRequestIntoAnErrUnknownReply()
        {
            // Nothing listens on this port, so every call fails to connect; the client returns
            // ErrUnknown replies carrying the exception text instead of throwing.
            var api = new HttpClient("127.0.0.1", Ui.FreePort().ToString());

            var list = api.GetCameraList();
            var open = api.OpenCamera(new OpenCameraRequest());

            Assert.Equal(ReplyCodeType.ErrUnknown, list.Status.Code);
            Assert.Contains("WebException", list.Status.Msg);
            Assert.Equal(ReplyCodeType.ErrUnknown, open.Code);
            Assert.Contains("WebException", open.Msg);
            // A failed reply carries no data, and its text form still serializes.
            Assert.Contains("WebException", api.GetCameraImage().ToJson());
            Assert.Contains("WebException", api.GetStudyData().ToString());
        }
    }
}
