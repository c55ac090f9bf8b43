/*
 * Returns a camera's recognition region as a CameraAreaInfo, together with the total capture width
 * and height, a description string and a PublicReply status, all exchanged as JSON. The region's
 * corner coordinates and the two totals are separate ints, and nothing here checks that the
 * corners lie inside the totals.
 */
namespace EvdaRen.CyraTroAiSDK.Plugin.API.Model
{
    using Newtonsoft.Json;

    /// <summary>
    /// 获取相机识别区域返回
    /// </summary>
    public class GetCameraAreaReply
    {
        ///<summary>
        /// 响应结果
        ///</summary>
        [JsonProperty("status", NullValueHandling = NullValueHandling.Ignore)]
        public PublicReply Status { get; set; }

        ///<summary>
        /// 相机识别区域
        ///</summary>
        [JsonProperty("cameraAreaInfo", NullValueHandling = NullValueHandling.Ignore)]
        public CameraAreaInfo CameraAreaInfo { get; set; }

        ///<summary>
        /// 采集区宽度
        ///</summary>
        [JsonProperty("totalWidth", NullValueHandling = NullValueHandling.Ignore)]
        public int TotalWidth { get; set; }

        ///<summary>
        /// 采集区高度
        ///</summary>
        [JsonProperty("totalHeight", NullValueHandling = NullValueHandling.Ignore)]
        public int TotalHeight { get; set; }

        ///<summary>
        /// 相机描述
        ///</summary>
        [JsonProperty("cameradescription", NullValueHandling = NullValueHandling.Ignore)]
        public string CameraDescription { get; set; }

        public override string ToString()
        {
            return ToJson();
        }

        public virtual string ToJson()
        {
            // The description is written under the all-lowercase key cameradescription, unlike the
            // camelCase keys around it.
            return JsonConvert.SerializeObject(this, EvdaRen.CyraTroAiSDK.Plugin.API.Util.ConverterJSON.Settings);
        }

        public static GetCameraAreaReply FromJson(string jsonStr)
        {
            // Newtonsoft falls back to a case-insensitive name match when no exact match exists,
            // so input spelled cameraDescription still fills CameraDescription.
            return JsonConvert.DeserializeObject<GetCameraAreaReply>(jsonStr, EvdaRen.CyraTroAiSDK.Plugin.API.Util.ConverterJSON.Settings);
        }
    }
}
