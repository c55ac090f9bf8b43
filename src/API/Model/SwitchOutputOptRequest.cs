namespace EvdaRen.CyraTroAiSDK.Plugin.API.Model
{
    /// <summary>
    /// 输出优化开关请求
    /// </summary>
    public class SwitchOutputOptRequest
    {
    }
}
