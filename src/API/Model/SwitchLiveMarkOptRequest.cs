namespace EvdaRen.CyraTroAiSDK.Plugin.API.Model
{
    /// <summary>
    /// 实时打标优化开关请求
    /// </summary>
    public class SwitchLiveMarkOptRequest
    {
    }
}
