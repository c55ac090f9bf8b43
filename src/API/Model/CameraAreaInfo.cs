/*
 * Holds a camera recognition region as four corner points, each an integer X and Y, in the order
 * left top, right top, right bottom, left bottom, and maps them to and from JSON. No check ties
 * the corners to each other, so any quadrilateral can be stored, including a non-rectangular one;
 * GetCameraAreaReply nests one of these beside the total capture width and height.
 */
namespace EvdaRen.CyraTroAiSDK.Plugin.API.Model
{
    using Newtonsoft.Json;

    /// <summary>
    /// 相机识别区域
    /// </summary>
    public class CameraAreaInfo
    {
        ///<summary>
        /// 左上角X坐标
        ///</summary>
        [JsonProperty("leftTopX", NullValueHandling = NullValueHandling.Ignore)]
        public int LeftTopX { get; set; }

        ///<summary>
        /// 左上角Y坐标
        ///</summary>
        [JsonProperty("leftTopY", NullValueHandling = NullValueHandling.Ignore)]
        public int LeftTopY { get; set; }

        ///<summary>
        /// 右上角X坐标
        ///</summary>
        [JsonProperty("rightTopX", NullValueHandling = NullValueHandling.Ignore)]
        public int RightTopX { get; set; }

        ///<summary>
        /// 右上角Y坐标
        ///</summary>
        [JsonProperty("rightTopY", NullValueHandling = NullValueHandling.Ignore)]
        public int RightTopY { get; set; }

        ///<summary>
        /// 右下角X坐标
        ///</summary>
        [JsonProperty("rightBottomX", NullValueHandling = NullValueHandling.Ignore)]
        public int RightBottomX { get; set; }

        ///<summary>
        /// 右下角Y坐标
        ///</summary>
        [JsonProperty("rightBottomY", NullValueHandling = NullValueHandling.Ignore)]
        public int RightBottomY { get; set; }

        ///<summary>
        /// 左下角X坐标
        ///</summary>
        [JsonProperty("leftBottomX", NullValueHandling = NullValueHandling.Ignore)]
        public int LeftBottomX { get; set; }

        ///<summary>
        /// 左下角Y坐标
        ///</summary>
        [JsonProperty("leftBottomY", NullValueHandling = NullValueHandling.Ignore)]
        public int LeftBottomY { get; set; }

        public override string ToString()
        {
            return ToJson();
        }

        public virtual string ToJson()
        {
            // All eight coordinates are ints, so the null rule never removes them; a rectangle
            // from (10,20) to (110,80) is written with leftTopX 10, leftTopY 20, rightTopX 110,
            // rightTopY 20, rightBottomX 110, rightBottomY 80, leftBottomX 10, leftBottomY 80.
            return JsonConvert.SerializeObject(this, EvdaRen.CyraTroAiSDK.Plugin.API.Util.ConverterJSON.Settings);
        }

        public static CameraAreaInfo FromJson(string jsonStr)
        {
            return JsonConvert.DeserializeObject<CameraAreaInfo>(jsonStr, EvdaRen.CyraTroAiSDK.Plugin.API.Util.ConverterJSON.Settings);
        }
    }
}
