/*
 * Reports the available cameras as a list of CameraInfo, the camera currently selected, and a
 * PublicReply status. The selected camera is a separate object, not an index into the list, so a
 * caller that wants to match it to an entry must compare fields such as Id.
 */
namespace EvdaRen.CyraTroAiSDK.Plugin.API.Model
{
    using Newtonsoft.Json;
    using System.Collections.Generic;

    /// <summary>
    /// 获取相机列表返回
    /// </summary>
    public class GetCameraListReply
    {
        ///<summary>
        /// 当前选择的相机
        ///</summary>
        [JsonProperty("selectedCamera", NullValueHandling = NullValueHandling.Ignore)]
        public CameraInfo SelectedCamera { get; set; }

        ///<summary>
        /// 相机列表
        ///</summary>
        [JsonProperty("cameraList", NullValueHandling = NullValueHandling.Ignore)]
        public List<CameraInfo> CameraList { get; set; }

        ///<summary>
        /// 响应结果
        ///</summary>
        [JsonProperty("status", NullValueHandling = NullValueHandling.Ignore)]
        public PublicReply Status { get; set; }

        public override string ToString()
        {
            return ToJson();
        }

        public virtual string ToJson()
        {
            // Each null part, whether the selection, the list or the status, is left out of the
            // JSON instead of being written as null.
            return JsonConvert.SerializeObject(this, EvdaRen.CyraTroAiSDK.Plugin.API.Util.ConverterJSON.Settings);
        }

        public static GetCameraListReply FromJson(string jsonStr)
        {
            return JsonConvert.DeserializeObject<GetCameraListReply>(jsonStr, EvdaRen.CyraTroAiSDK.Plugin.API.Util.ConverterJSON.Settings);
        }
    }
}
