/*
 * Returns the current performance mode as a PerformanceModeType value alongside a PublicReply
 * status, exchanged as JSON.
 */
namespace EvdaRen.CyraTroAiSDK.Plugin.API.Model
{
    using Newtonsoft.Json;

    /// <summary>
    /// 性能模式请求返回
    /// </summary>
    public class GetPerformanceModeReply
    {
        ///<summary>
        /// 响应结果
        ///</summary>
        [JsonProperty("status", NullValueHandling = NullValueHandling.Ignore)]
        public PublicReply Status { get; set; }

        ///<summary>
        /// 当前模式
        ///</summary>
        [JsonProperty("mode", NullValueHandling = NullValueHandling.Ignore)]
        public PerformanceModeType Mode { get; set; }

        public override string ToString()
        {
            return ToJson();
        }

        public virtual string ToJson()
        {
            // Mode is an enum, a value type, so the null rule never omits it; whether it appears
            // as a number or a name is decided by the converters in ConverterJSON.Settings.
            return JsonConvert.SerializeObject(this, EvdaRen.CyraTroAiSDK.Plugin.API.Util.ConverterJSON.Settings);
        }

        public static GetPerformanceModeReply FromJson(string jsonStr)
        {
            return JsonConvert.DeserializeObject<GetPerformanceModeReply>(jsonStr, EvdaRen.CyraTroAiSDK.Plugin.API.Util.ConverterJSON.Settings);
        }
    }
}
