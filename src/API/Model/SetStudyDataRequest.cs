namespace EvdaRen.CyraTroAiSDK.Plugin.API.Model
{
    /// <summary>
    /// 设置学习记录请求
    /// </summary>
    public class SetStudyDataRequest
    {
    }
}
