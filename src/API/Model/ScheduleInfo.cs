namespace EvdaRen.CyraTroAiSDK.Plugin.API.Model
{
    using Newtonsoft.Json;

    /// <summary>
    /// 任务调度进度
    /// </summary>
    public class ScheduleInfo
    {
        ///<summary>
        /// 已完成数量
        ///</summary>
        [JsonProperty("finished", NullValueHandling = NullValueHandling.Ignore)]
        public int Finished { get; set; }

        ///<summary>
        /// 总数量
        ///</summary>
        [JsonProperty("total", NullValueHandling = NullValueHandling.Ignore)]
        public int Total { get; set; }
    }
}
