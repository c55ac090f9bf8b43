/*
 * Describes a smart-tagging request made of an identifier, a tag type, a product body and optional
 * sale info, and converts it to and from JSON with the shared settings. NullValueHandling.Ignore
 * drops only unset reference-type members. IdentifyID is a long, so it is always written, and it
 * is 0 when never set. ConverterJSON.Settings adds only a date converter, so the tag type is
 * written in the serializer's default form for its type.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using EvdaRen.CyraTroAiSDK.Plugin.API.Util;

namespace EvdaRen.CyraTroAiSDK.Plugin.API.Model
{
    /// <summary>
    /// 智能打标请求
    /// </summary>
    public class AiMarkRequest
    {
        /// <summary>
        /// 唯一识别码
        /// </summary>
        [JsonProperty("identifyID", NullValueHandling = NullValueHandling.Ignore)]
        public long IdentifyID { get; set; }

        /// <summary>
        /// 标签类型：1.会员(可选)，2.活动(可选)，3.服务(可选)，4.新品(可选)，5.营养(可选)，6.健康(可选)，7.特惠(可选)，8.其他(可选)，99.卖点(只需要传customerName),此处使用时要传整数数字类型，因服务端使用强类型规范
        /// </summary>
        [JsonProperty("markType", NullValueHandling = NullValueHandling.Ignore)]
        public MarkType MarkType { get; set; }

        /// <summary>
        /// 商品body设定
        /// </summary>
        [JsonProperty("plu", NullValueHandling = NullValueHandling.Ignore)]
        public PluInfo Plu { get; set; }

        /// <summary>
        /// 补充商品售价信息，如果没有需求测试补充售价信息，删除此成员
        /// </summary>
        [JsonProperty("pluSaleInfo", NullValueHandling = NullValueHandling.Ignore)]
        public PluSaleInfo PluSaleInfo { get; set; }

        public override string ToString()
        {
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
        public static AiMarkRequest FromJson(string jsonStr)
        {
            // Members are matched by their JSON key names, and by default keys with no matching
            // member are ignored.
            return JsonConvert.DeserializeObject<AiMarkRequest>(jsonStr, ConverterJSON.Settings);
        }
    }
}
