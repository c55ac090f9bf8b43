/*
 * Reports the device state as JSON: activation details, an expiry value held as an unsigned 64-bit
 * number, a logo kept as a base64 string, a demo flag, the available product models and the one in
 * use, the device serial number, a shop code and a PublicReply status. Unlike the camera stream
 * and study data replies, the logo string is not decoded to bytes here, so callers must decode it
 * themselves.
 */
namespace EvdaRen.CyraTroAiSDK.Plugin.API.Model
{
    using Newtonsoft.Json;
    using System.Collections.Generic;

    /// <summary>
    /// 获取设备信息返回
    /// </summary>
    public class GetDeviceInfoReply
    {
        ///<summary>
        /// 激活信息
        ///</summary>
        [JsonProperty("activateInfo", NullValueHandling = NullValueHandling.Ignore)]
        public ActivateInfo ActivateInfo { get; set; }

        ///<summary>
        /// 激活过期日期
        ///</summary>
        [JsonProperty("activateExpireDate", NullValueHandling = NullValueHandling.Ignore)]
        public ulong ActivateExpireDate { get; set; }

        ///<summary>
        /// DIY图标base64
        ///</summary>
        [JsonProperty("diyLogo", NullValueHandling = NullValueHandling.Ignore)]
        public string DiyLogo { get; set; }

        ///<summary>
        /// 响应结果
        ///</summary>
        [JsonProperty("status", NullValueHandling = NullValueHandling.Ignore)]
        public PublicReply Status { get; set; }

        ///<summary>
        /// 是否为试用设备
        ///</summary>
        [JsonProperty("isDemo", NullValueHandling = NullValueHandling.Ignore)]
        public bool IsDemo { get; set; }

        ///<summary>
        /// 当前型号列表
        ///</summary>
        [JsonProperty("productModelList", NullValueHandling = NullValueHandling.Ignore)]
        public List<ProductModelInfo> ProductModelList { get; set; }

        ///<summary>
        /// 当前型号
        ///</summary>
        [JsonProperty("productModel", NullValueHandling = NullValueHandling.Ignore)]
        public ProductModelInfo ProductModel { get; set; }

        ///<summary>
        /// 设备序列号
        ///</summary>
        [JsonProperty("deviceSn", NullValueHandling = NullValueHandling.Ignore)]
        public string DeviceSn { get; set; }

        ///<summary>
        /// 商店代码
        ///</summary>
        [JsonProperty("shopCode", NullValueHandling = NullValueHandling.Ignore)]
        public string ShopCode { get; set; }

        public override string ToString()
        {
            return ToJson();
        }

        public virtual string ToJson()
        {
            // ActivateExpireDate and IsDemo are value types, so the null rule never drops them,
            // while every reference member disappears from the output when it is null.
            return JsonConvert.SerializeObject(this, EvdaRen.CyraTroAiSDK.Plugin.API.Util.ConverterJSON.Settings);
        }

        public static GetDeviceInfoReply FromJson(string jsonStr)
        {
            // ProductModel is a separate object from ProductModelList, so the current model is not
            // found by its position in the list.
            return JsonConvert.DeserializeObject<GetDeviceInfoReply>(jsonStr, EvdaRen.CyraTroAiSDK.Plugin.API.Util.ConverterJSON.Settings);
        }
    }
}
