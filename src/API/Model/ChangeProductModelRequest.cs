/*
 * Wraps a single ProductModelInfo, serialized under the key productModelInfo, as the body of a
 * product model change.
 */
namespace EvdaRen.CyraTroAiSDK.Plugin.API.Model
{
    using Newtonsoft.Json;

    /// <summary>
    /// 切换产品型号请求
    /// </summary>
    public class ChangeProductModelRequest
    {
        ///<summary>
        /// 产品型号
        ///</summary>
        [JsonProperty("productModelInfo", NullValueHandling = NullValueHandling.Ignore)]
        public ProductModelInfo ProductModelInfo { get; set; }

        public override string ToString()
        {
            return ToJson();
        }

        public virtual string ToJson()
        {
            // When ProductModelInfo is null the object serializes with no members at all, because
            // its only property is dropped by NullValueHandling.Ignore.
            return JsonConvert.SerializeObject(this, EvdaRen.CyraTroAiSDK.Plugin.API.Util.ConverterJSON.Settings);
        }

        public static ChangeProductModelRequest FromJson(string jsonStr)
        {
            return JsonConvert.DeserializeObject<ChangeProductModelRequest>(jsonStr, EvdaRen.CyraTroAiSDK.Plugin.API.Util.ConverterJSON.Settings);
        }
    }
}
