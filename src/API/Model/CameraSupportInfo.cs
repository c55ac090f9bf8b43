/*
 * Holds one capture mode of a camera, with its frame rate as a long and its width and height as
 * ints, and converts it to and from JSON with the shared ConverterJSON.Settings.
 */
namespace EvdaRen.CyraTroAiSDK.Plugin.API.Model
{
    using Newtonsoft.Json;

    /// <summary>
    /// 相机支持明细(分辨率 fps)
    /// </summary>
    public class CameraSupportInfo
    {
        ///<summary>
        /// fps
        ///</summary>
        [JsonProperty("fps", NullValueHandling = NullValueHandling.Ignore)]
        public long Fps { get; set; }

        ///<summary>
        /// 宽度
        ///</summary>
        [JsonProperty("width", NullValueHandling = NullValueHandling.Ignore)]
        public int Width { get; set; }

        ///<summary>
        /// 高度
        ///</summary>
        [JsonProperty("height", NullValueHandling = NullValueHandling.Ignore)]
        public int Height { get; set; }

        public override string ToString()
        {
            return ToJson();
        }

        public virtual string ToJson()
        {
            // All three fields are value types, so each is present in the JSON; a 1920 by 1080
            // mode at 30 fps serializes with fps 30, width 1920 and height 1080.
            return JsonConvert.SerializeObject(this, EvdaRen.CyraTroAiSDK.Plugin.API.Util.ConverterJSON.Settings);
        }

        public static CameraSupportInfo FromJson(string jsonStr)
        {
            return JsonConvert.DeserializeObject<CameraSupportInfo>(jsonStr, EvdaRen.CyraTroAiSDK.Plugin.API.Util.ConverterJSON.Settings);
        }
    }
}
