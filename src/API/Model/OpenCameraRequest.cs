/*
 * Wraps the CameraInfo chosen for opening under the key selectedCamera. GetCameraListReply uses
 * the same key for the current camera, so that object can be passed straight into this request.
 */
namespace EvdaRen.CyraTroAiSDK.Plugin.API.Model
{
    using Newtonsoft.Json;

    /// <summary>
    /// 打开相机请求
    /// </summary>
    public class OpenCameraRequest
    {
        ///<summary>
        /// 选中的相机
        ///</summary>
        [JsonProperty("selectedCamera", NullValueHandling = NullValueHandling.Ignore)]
        public CameraInfo SelectedCamera { get; set; }

        public override string ToString()
        {
            return ToJson();
        }

        public virtual string ToJson()
        {
            // A null SelectedCamera yields an empty JSON object.
            return JsonConvert.SerializeObject(this, EvdaRen.CyraTroAiSDK.Plugin.API.Util.ConverterJSON.Settings);
        }

        public static OpenCameraRequest FromJson(string jsonStr)
        {
            return JsonConvert.DeserializeObject<OpenCameraRequest>(jsonStr, EvdaRen.CyraTroAiSDK.Plugin.API.Util.ConverterJSON.Settings);
        }
    }
}
