namespace EvdaRen.CyraTroAiSDK.Plugin.API.Model
{
    using Newtonsoft.Json;
    using System;

    /// <summary>
    /// 裁剪后图像返回
    /// </summary>
    public class GetCameraStreamReply
    {
        ///<summary>
        /// 响应结果
        ///</summary>
        [JsonProperty("status", NullValueHandling = NullValueHandling.Ignore)]
        public PublicReply Status { get; set; }

        ///<summary>
        /// 图片数据
        ///</summary>
        [JsonProperty("imgData", NullValueHandling = NullValueHandling.Ignore)]
        public string ImgDataBase64 { get; set; }

        /// <summary>
        /// The property is ignored by serialization, so the image is written once, as imgData.
        /// </summary>
        [JsonIgnore]
        public byte[] ImgData
        {
            // This decodes again on every read, and throws for a null or malformed string.
            get => Convert.FromBase64String(ImgDataBase64);
            // Setting null throws ArgumentNullException instead of clearing the image.
            set => ImgDataBase64 = Convert.ToBase64String(value);
        }

        /// <summary>
        /// The text form includes the whole base64 image, so it can be very large.
        /// </summary>
        public override string ToString()
        {
            return ToJson();
        }

        /// <summary>
        /// Only imgData carries the image; the ImgData property is not emitted.
        /// </summary>
        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, EvdaRen.CyraTroAiSDK.Plugin.API.Util.ConverterJSON.Settings);
        }

        /// <summary>
        /// A missing imgData leaves ImgDataBase64 null, and reading ImgData then throws.
        /// </summary>
        public static GetCameraStreamReply FromJson(string jsonStr)
        {
            return JsonConvert.DeserializeObject<GetCameraStreamReply>(jsonStr, EvdaRen.CyraTroAiSDK.Plugin.API.Util.ConverterJSON.Settings);
        }
    }
}
