/*
 * Carries the answer to a recognition request as JSON: it holds an AiMatchingRequest, a match
 * index and an identify ID as 64-bit numbers, the list of PluInfo results and a PublicReply
 * status. Nested objects are written through their own JSON attributes inside one JsonConvert
 * call, not through their ToJson methods.
 */
namespace EvdaRen.CyraTroAiSDK.Plugin.API.Model
{
    using Newtonsoft.Json;
    using System.Collections.Generic;

    /// <summary>
    /// 识别请求返回结果
    /// </summary>
    public class AiMatchingReply
    {
        ///<summary>
        /// 请求数据
        ///</summary>
        [JsonProperty("aiMatchingRequest", NullValueHandling = NullValueHandling.Ignore)]
        public AiMatchingRequest AiMatchingRequest { get; set; }

        ///<summary>
        /// 识别序列编号 取图时的序列编号
        ///</summary>
        [JsonProperty("matchIndex", NullValueHandling = NullValueHandling.Ignore)]
        public long MatchIndex { get; set; }

        ///<summary>
        /// 唯一标识
        ///</summary>
        [JsonProperty("identifyID", NullValueHandling = NullValueHandling.Ignore)]
        public long IdentifyID { get; set; }

        ///<summary>
        /// plu识别结果列表
        ///</summary>
        [JsonProperty("pluList", NullValueHandling = NullValueHandling.Ignore)]
        public List<PluInfo> PluList { get; set; }
        ///<summary>
        /// 响应结果
        ///</summary>
        [JsonProperty("status", NullValueHandling = NullValueHandling.Ignore)]
        public PublicReply Status { get; set; }

        /// <summary>
        /// ToString routes through the virtual ToJson, so a subclass that overrides ToJson also
        /// changes what ToString prints.
        /// </summary>
        public override string ToString()
        {
            return ToJson();
        }

        public virtual string ToJson()
        {
            // Null references such as an absent PluList or Status are left out of the JSON;
            // MatchIndex and IdentifyID are value types, so the null rule never drops them.
            return JsonConvert.SerializeObject(this, EvdaRen.CyraTroAiSDK.Plugin.API.Util.ConverterJSON.Settings);
        }

        public static AiMatchingReply FromJson(string jsonStr)
        {
            return JsonConvert.DeserializeObject<AiMatchingReply>(jsonStr, EvdaRen.CyraTroAiSDK.Plugin.API.Util.ConverterJSON.Settings);
        }
    }
}
