namespace EvdaRen.CyraTroAiSDK.Plugin.API.Model
{
    /// <summary>
    /// 商品售价信息
    /// </summary>
    public class PluSaleInfo
    {
    }
}
