namespace EvdaRen.CyraTroAiSDK.Plugin.API.Model
{
    /// <summary>
    /// 商品信息
    /// </summary>
    public class PluInfo
    {
    }
}
