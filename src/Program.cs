/*
 * Starts the WinForms tool as a single running copy: a named mutex stops a second copy with a
 * warning, then the command line picks the window. With arguments, "-m" equal to "1" opens
 * LocalImageStudyBack with the parsed options, and any other mode opens CameraArea with them. With
 * no arguments, CameraArea opens with its defaults.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using EvdaRen.CyraTroAiSDK.Plugin.Util;
using EvdaRen.CyraTroAiSDK.Plugin.Window.CameraAreaSetting;
using EvdaRen.CyraTroAiSDK.Plugin.Window.LocalImageStudy;

namespace EvdaRen.CyraTroAiSDK.Plugin
{
    static class Program
    {

        /// <summary>
        /// 互斥体，确保每个程序只运行一个副本
        /// </summary>
        private static System.Threading.Mutex mutex;

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            bool isFirst;
            // isFirst is false when a mutex with this name already exists, meaning another copy
            // already holds it.
            mutex = new Mutex(true, "CyraTroAiSDKCameraAreaMtx", out isFirst);

            if (!isFirst)
            {
                MessageBox.Show("有一个和本程序相同的应用程序已经在运行，请不要同时运行多个本程序。\n\n这个程序即将退出。", "识别区域配置",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Returning here ends the program before any window is created.
                return;
            }

			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

            if (args.Length != 0)
            {
                var param = CommandLine.Parse(args);
                string host;
                // Host, port and window name are only logged here; each form gets the whole parsed
                // set.
                param.TryGetValue("-h", out host);
                string port;
                param.TryGetValue("-p", out port);
                string mode;
                param.TryGetValue("-m", out mode);
                string windowName;
                param.TryGetValue("-w", out windowName);
                Console.WriteLine("命令行参数：-h={0} -p={1} -m={2} -w={3}", host, port, mode, windowName);
                // Only the exact string "1" selects image study, so a missing "-m" or a value like
                // "2" falls through to CameraArea.
                if (mode == "1")
                {
                    Application.Run(new LocalImageStudyBack(param));
                }
                else
                {
                    Application.Run(new CameraArea(param));
                }
            }
            else
            {
                Application.Run(new CameraArea());
            }
		}
	}
}
