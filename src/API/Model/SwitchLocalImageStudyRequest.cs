namespace EvdaRen.CyraTroAiSDK.Plugin.API.Model
{
    using Newtonsoft.Json;

    /// <summary>
    /// 本地图片学习开关请求
    /// </summary>
    public class SwitchLocalImageStudyRequest
    {
        ///<summary>
        /// true开始学习 false停止学习
        ///</summary>
        [JsonProperty("enable", NullValueHandling = NullValueHandling.Ignore)]
        public bool Enable { get; set; }
    }
}
