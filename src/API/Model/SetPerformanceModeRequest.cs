namespace EvdaRen.CyraTroAiSDK.Plugin.API.Model
{
    /// <summary>
    /// 设置性能模式请求
    /// </summary>
    public class SetPerformanceModeRequest
    {
    }
}
