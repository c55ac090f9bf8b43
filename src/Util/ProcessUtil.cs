using System.Diagnostics;
using System.Linq;
using System.Net.NetworkInformation;

namespace EvdaRen.CyraTroAiSDK.Plugin.Util
{
    /// <summary>
    /// 进程与端口工具
    /// </summary>
    public static class ProcessUtil
    {
        /// <summary>
        /// Returns those of the given ports that are listening on this machine while a process of
        /// that name runs, in the given order, and an empty array when none are.
        /// </summary>
        public static int[] GetProcessNamePorts(string name, int[] ports)
        {
            if (Process.GetProcessesByName(name).Length == 0)
            {
                return new int[0];
            }
            var listening = IPGlobalProperties.GetIPGlobalProperties().GetActiveTcpListeners().Select(e => e.Port).ToList();
            return ports.Where(listening.Contains).ToArray();
        }
    }
}
