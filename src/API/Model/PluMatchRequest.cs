namespace EvdaRen.CyraTroAiSDK.Plugin.API.Model
{
    /// <summary>
    /// 商品匹配请求
    /// </summary>
    public class PluMatchRequest
    {
    }
}
