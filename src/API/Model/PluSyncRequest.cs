namespace EvdaRen.CyraTroAiSDK.Plugin.API.Model
{
    /// <summary>
    /// 商品同步请求
    /// </summary>
    public class PluSyncRequest
    {
    }
}
