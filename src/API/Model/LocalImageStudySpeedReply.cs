/*
 * Reports study progress with a PublicReply status and two ScheduleInfo objects, one under
 * scheduleInfo and one under helpScheduleInfo, both of the same type and serialized the same way.
 */
namespace EvdaRen.CyraTroAiSDK.Plugin.API.Model
{
    using Newtonsoft.Json;

    /// <summary>
    /// 获取学习进度状态返回
    /// </summary>
    public class LocalImageStudySpeedReply
    {
        ///<summary>
        /// 响应结果
        ///</summary>
        [JsonProperty("status", NullValueHandling = NullValueHandling.Ignore)]
        public PublicReply Status { get; set; }

        ///<summary>
        /// 任务调度
        ///</summary>
        [JsonProperty("scheduleInfo", NullValueHandling = NullValueHandling.Ignore)]
        public ScheduleInfo ScheduleInfo { get; set; }

        ///<summary>
        /// 任务调度
        ///</summary>
        [JsonProperty("helpScheduleInfo", NullValueHandling = NullValueHandling.Ignore)]
        public ScheduleInfo HelpScheduleInfo { get; set; }

        public override string ToString()
        {
            return ToJson();
        }

        public virtual string ToJson()
        {
            // Either schedule can be null on its own and is then left out, so a reader must not
            // assume helpScheduleInfo is present whenever scheduleInfo is.
            return JsonConvert.SerializeObject(this, EvdaRen.CyraTroAiSDK.Plugin.API.Util.ConverterJSON.Settings);
        }

        public static LocalImageStudySpeedReply FromJson(string jsonStr)
        {
            return JsonConvert.DeserializeObject<LocalImageStudySpeedReply>(jsonStr, EvdaRen.CyraTroAiSDK.Plugin.API.Util.ConverterJSON.Settings);
        }
    }
}
