namespace EvdaRen.CyraTroAiSDK.Plugin.API.Model
{
    /// <summary>
    /// 门店基本信息
    /// </summary>
    public class ShopBaseInfo
    {
    }
}
