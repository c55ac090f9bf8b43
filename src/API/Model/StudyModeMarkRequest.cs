namespace EvdaRen.CyraTroAiSDK.Plugin.API.Model
{
    /// <summary>
    /// 学习模式打标请求
    /// </summary>
    public class StudyModeMarkRequest
    {
    }
}
