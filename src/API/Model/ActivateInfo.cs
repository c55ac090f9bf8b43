/*
 * Carries the activation payload, a key string and a shop info object, and converts it to and from
 * JSON with the shared ConverterJSON settings. A null property is left out of the JSON instead of
 * being written as null.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using EvdaRen.CyraTroAiSDK.Plugin.API.Util;

namespace EvdaRen.CyraTroAiSDK.Plugin.API.Model
{

    public class ActivateInfo
    {
        /// <summary>
        /// (非正式类目不用填写) 卡密，如果为正式类目，即分类编码为固定4位的，不需要填写卡密，如果为非正式类目，必须填写密钥
        /// </summary>
        [JsonProperty("cdKey", NullValueHandling = NullValueHandling.Ignore)]
        public string CdKey { get; set; }

        /// <summary>
        /// 门店基本信息，需要按照APIv1中设置门店基本信息规则生成shopInfo
        /// </summary>
        [JsonProperty("shopInfo", NullValueHandling = NullValueHandling.Ignore)]
        public ShopBaseInfo ShopInfo { get; set; }

        public override string ToString()
        {
            // Returns the JSON text, so logging or string interpolation of the object shows its
            // serialized form.
            return ToJson();
        }

        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, ConverterJSON.Settings);
        }

        /// <summary>
        /// 解析JSON
        /// </summary>
        /// <param name="jsonStr"></param>
        /// <returns></returns>
        public static ActivateInfo FromJson(string jsonStr)
        {
            return JsonConvert.DeserializeObject<ActivateInfo>(jsonStr, ConverterJSON.Settings);
        }
    }
}
