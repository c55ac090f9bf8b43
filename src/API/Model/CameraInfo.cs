/*
 * Describes one camera for JSON exchange: an id, a name, a symbolic link and a location string,
 * the list of supported CameraSupportInfo entries and one entry marked as the default.
 * GetCameraListReply and OpenCameraRequest nest it, so the same shape is used when listing cameras
 * and when picking one to open.
 */
namespace EvdaRen.CyraTroAiSDK.Plugin.API.Model
{
    using Newtonsoft.Json;
    using System.Collections.Generic;

    /// <summary>
    /// 相机信息
    /// </summary>
    public class CameraInfo
    {
        ///<summary>
        /// 支持的分辨率
        ///</summary>
        [JsonProperty("supportInfoList", NullValueHandling = NullValueHandling.Ignore)]
        public List<CameraSupportInfo> SupportInfoList { get; set; }

        ///<summary>
        /// 默认使用
        ///</summary>
        [JsonProperty("supportInfo", NullValueHandling = NullValueHandling.Ignore)]
        public CameraSupportInfo SupportInfo { get; set; }

        ///<summary>
        /// id
        ///</summary>
        [JsonProperty("id", NullValueHandling = NullValueHandling.Ignore)]
        public long Id { get; set; }

        ///<summary>
        /// 名称
        ///</summary>
        [JsonProperty("name", NullValueHandling = NullValueHandling.Ignore)]
        public string Name { get; set; }

        ///<summary>
        /// 符号链接
        ///</summary>
        [JsonProperty("symbolicLink", NullValueHandling = NullValueHandling.Ignore)]
        public string SymbolicLink { get; set; }

        ///<summary>
        /// 位置连接
        ///</summary>
        [JsonProperty("locationInfo", NullValueHandling = NullValueHandling.Ignore)]
        public string LocationInfo { get; set; }

        /// <summary>
        /// ToString delegates to the virtual ToJson, so both always produce the same text for the
        /// same object.
        /// </summary>
        public override string ToString()
        {
            return ToJson();
        }

        public virtual string ToJson()
        {
            // Id is a long and always takes part; a null Name, link, location, list or default
            // entry is omitted from the output rather than written as null.
            return JsonConvert.SerializeObject(this, EvdaRen.CyraTroAiSDK.Plugin.API.Util.ConverterJSON.Settings);
        }

        public static CameraInfo FromJson(string jsonStr)
        {
            return JsonConvert.DeserializeObject<CameraInfo>(jsonStr, EvdaRen.CyraTroAiSDK.Plugin.API.Util.ConverterJSON.Settings);
        }
    }
}
