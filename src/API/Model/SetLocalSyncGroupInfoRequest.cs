namespace EvdaRen.CyraTroAiSDK.Plugin.API.Model
{
    /// <summary>
    /// 设置本地同步组信息请求
    /// </summary>
    public class SetLocalSyncGroupInfoRequest
    {
    }
}
