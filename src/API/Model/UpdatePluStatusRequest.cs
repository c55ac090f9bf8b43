namespace EvdaRen.CyraTroAiSDK.Plugin.API.Model
{
    /// <summary>
    /// 更新商品状态请求
    /// </summary>
    public class UpdatePluStatusRequest
    {
    }
}
