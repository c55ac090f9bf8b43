/*
 * Reports a PublicReply status and six version strings as JSON: the SDK, identify, matching,
 * camera, machine and identify sub-version. Every version is kept as an opaque string, and nothing
 * here parses or compares them.
 */
namespace EvdaRen.CyraTroAiSDK.Plugin.API.Model
{
    using Newtonsoft.Json;

    /// <summary>
    /// 获取版本返回
    /// </summary>
    public class GetVersionReply
    {
        ///<summary>
        /// 响应结果
        ///</summary>
        [JsonProperty("status", NullValueHandling = NullValueHandling.Ignore)]
        public PublicReply Status { get; set; }

        ///<summary>
        /// SDK版本
        ///</summary>
        [JsonProperty("sdkVersion", NullValueHandling = NullValueHandling.Ignore)]
        public string SdkVersion { get; set; }

        ///<summary>
        /// 识别版本
        ///</summary>
        [JsonProperty("identifyVersion", NullValueHandling = NullValueHandling.Ignore)]
        public string IdentifyVersion { get; set; }

        ///<summary>
        /// 匹配版本
        ///</summary>
        [JsonProperty("matchingVersion", NullValueHandling = NullValueHandling.Ignore)]
        public string MatchingVersion { get; set; }

        ///<summary>
        /// 相机版本
        ///</summary>
        [JsonProperty("cameraVersion", NullValueHandling = NullValueHandling.Ignore)]
        public string CameraVersion { get; set; }

        ///<summary>
        /// 设备版本
        ///</summary>
        [JsonProperty("machineVersion", NullValueHandling = NullValueHandling.Ignore)]
        public string MachineVersion { get; set; }

        ///<summary>
        /// 识别子版本
        ///</summary>
        [JsonProperty("identifySubVersion", NullValueHandling = NullValueHandling.Ignore)]
        public string IdentifySubVersion { get; set; }

        /// <summary>
        /// ToString and ToJson give identical output, so logging a reply shows exactly what would
        /// be sent.
        /// </summary>
        public override string ToString()
        {
            return ToJson();
        }

        public virtual string ToJson()
        {
            // All seven members are references, so any that are null vanish from the output; a
            // reply with only SdkVersion set serializes to an object holding the single key
            // sdkVersion.
            return JsonConvert.SerializeObject(this, EvdaRen.CyraTroAiSDK.Plugin.API.Util.ConverterJSON.Settings);
        }

        public static GetVersionReply FromJson(string jsonStr)
        {
            // A null jsonStr makes JsonConvert throw ArgumentNullException, and text that is not
            // valid JSON raises a Newtonsoft exception instead of returning a partial object.
            return JsonConvert.DeserializeObject<GetVersionReply>(jsonStr, EvdaRen.CyraTroAiSDK.Plugin.API.Util.ConverterJSON.Settings);
        }
    }
}
