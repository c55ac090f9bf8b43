namespace EvdaRen.CyraTroAiSDK.Plugin.API.Model
{
    using Newtonsoft.Json;

    /// <summary>
    /// 设置相机识别区域请求
    /// </summary>
    public class SetCameraAreaRequest
    {
        ///<summary>
        /// 相机识别区域
        ///</summary>
        [JsonProperty("cameraAreaInfo", NullValueHandling = NullValueHandling.Ignore)]
        public CameraAreaInfo CameraAreaInfo { get; set; }
    }
}
