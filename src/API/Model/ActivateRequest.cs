/*
 * Wraps an ActivateInfo under the "activateInfo" key and converts the wrapper to and from JSON
 * with the shared settings. An unset ActivateInfo is left out of the JSON.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using EvdaRen.CyraTroAiSDK.Plugin.API.Util;

namespace EvdaRen.CyraTroAiSDK.Plugin.API.Model
{
    /// <summary>
    /// 激活请求
    /// </summary>
    public class ActivateRequest
    {
        /// <summary>
        /// 激活信息
        /// </summary>
        [JsonProperty("activateInfo", NullValueHandling = NullValueHandling.Ignore)]
        public ActivateInfo ActivateInfo { get; set; }

        public override string ToString()
        {
            return ToJson();
        }

        public virtual string ToJson()
        {
            // The serializer writes the nested ActivateInfo through its JsonProperty attributes,
            // not through that class's own ToJson method.
            return JsonConvert.SerializeObject(this, ConverterJSON.Settings);
        }

        /// <summary>
        /// 解析JSON
        /// </summary>
        /// <param name="jsonStr"></param>
        /// <returns></returns>
        public static ActivateRequest FromJson(string jsonStr)
        {
            return JsonConvert.DeserializeObject<ActivateRequest>(jsonStr, ConverterJSON.Settings);
        }
    }
}
