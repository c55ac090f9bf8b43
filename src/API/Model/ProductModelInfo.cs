namespace EvdaRen.CyraTroAiSDK.Plugin.API.Model
{
    /// <summary>
    /// 型号信息
    /// </summary>
    public class ProductModelInfo
    {
    }
}
