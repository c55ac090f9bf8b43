namespace EvdaRen.CyraTroAiSDK.Plugin.API.Model
{
    /// <summary>
    /// 学习数据同步请求
    /// </summary>
    public class StudyDataSyncRequest
    {
    }
}
