namespace EvdaRen.CyraTroAiSDK.Plugin.API.Model
{
    /// <summary>
    /// 删除商品学习数据请求
    /// </summary>
    public class RemovePluStudyDataRequest
    {
    }
}
