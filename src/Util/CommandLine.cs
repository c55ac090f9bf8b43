using System.Collections.Generic;

namespace EvdaRen.CyraTroAiSDK.Plugin.Util
{
    /// <summary>
    /// 命令行参数解析
    /// </summary>
    public static class CommandLine
    {
        /// <summary>
        /// Maps each option (-h, -p, -m, -w) to the argument after it. An option with no value
        /// after it is left out, so TryGetValue reads it as absent.
        /// </summary>
        public static Dictionary<string, string> Parse(string[] args)
        {
            var result = new Dictionary<string, string>();
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i].StartsWith("-") && i + 1 < args.Length && !args[i + 1].StartsWith("-"))
                {
                    result[args[i]] = args[++i];
                }
            }
            return result;
        }
    }
}
