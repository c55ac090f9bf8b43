/*
 * Describes one recognition request as JSON: the matching type, the maximum number of results, the
 * weight reading and its stability flag. It is used alone or nested inside AiMatchingReply, and
 * ToString, ToJson and FromJson share ConverterJSON.Settings, so a round trip uses one set of
 * rules.
 */
namespace EvdaRen.CyraTroAiSDK.Plugin.API.Model
{
    using Newtonsoft.Json;

    /// <summary>
    /// 识别请求
    /// </summary>
    public class AiMatchingRequest
    {
        ///<summary>
        /// 识别类型， REMOTE线上识别 LOCAL本地识别 BOTH线上+本地
        ///</summary>
        [JsonProperty("matchType", NullValueHandling = NullValueHandling.Ignore)]
        public MatchingType MatchType { get; set; }

        ///<summary>
        /// 最多识别个数 n>=1
        ///</summary>
        [JsonProperty("maxNum", NullValueHandling = NullValueHandling.Ignore)]
        public int MaxNum { get; set; }

        ///<summary>
        /// 识别秤重值（为0表示重量未知 取值范围是uint16）
        ///</summary>
        [JsonProperty("weight", NullValueHandling = NullValueHandling.Ignore)]
        public int Weight { get; set; }

        ///<summary>
        /// 重量是否稳定
        ///</summary>
        [JsonProperty("stable", NullValueHandling = NullValueHandling.Ignore)]
        public WeightStatusType Stable { get; set; }

        public override string ToString()
        {
            return ToJson();
        }

        public virtual string ToJson()
        {
            // Values are written as set: nothing here enforces a MaxNum of at least 1 or a Weight
            // within 0 to 65535, so a weight of 70000 would be serialized unchanged.
            return JsonConvert.SerializeObject(this, EvdaRen.CyraTroAiSDK.Plugin.API.Util.ConverterJSON.Settings);
        }

        public static AiMatchingRequest FromJson(string jsonStr)
        {
            return JsonConvert.DeserializeObject<AiMatchingRequest>(jsonStr, EvdaRen.CyraTroAiSDK.Plugin.API.Util.ConverterJSON.Settings);
        }
    }
}
