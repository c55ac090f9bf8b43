/*
 * Pairs an identify ID with a list of PluInfo entries. These are the same two keys AiMatchingReply
 * carries, so a reply's identifyID and pluList can be copied into this request and sent as JSON.
 */
namespace EvdaRen.CyraTroAiSDK.Plugin.API.Model
{
    using Newtonsoft.Json;
    using System.Collections.Generic;

    /// <summary>
    /// 修正学习记录
    /// </summary>
    public class CorrectStudyDataRequest
    {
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

        public override string ToString()
        {
            return ToJson();
        }

        public virtual string ToJson()
        {
            // IdentifyID is a long and always written; a null PluList is omitted, while an empty
            // list is written as an empty array.
            return JsonConvert.SerializeObject(this, EvdaRen.CyraTroAiSDK.Plugin.API.Util.ConverterJSON.Settings);
        }

        public static CorrectStudyDataRequest FromJson(string jsonStr)
        {
            return JsonConvert.DeserializeObject<CorrectStudyDataRequest>(jsonStr, EvdaRen.CyraTroAiSDK.Plugin.API.Util.ConverterJSON.Settings);
        }
    }
}
