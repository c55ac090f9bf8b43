namespace EvdaRen.CyraTroAiSDK.Plugin.API.Model
{
    using Newtonsoft.Json;
    using System;

    /// <summary>
    /// 获取学习记录返回
    /// </summary>
    public class GetStudyDataReply
    {
        ///<summary>
        /// studyData  base64编码后的学习记录
        ///</summary>
        [JsonProperty("studyData", NullValueHandling = NullValueHandling.Ignore)]
        public string StudyDataBase64 { get; set; }

        [JsonIgnore]
        public byte[] StudyData
        {
            get => Convert.FromBase64String(StudyDataBase64);
            set => StudyDataBase64 = Convert.ToBase64String(value);
        }

        ///<summary>
        /// 响应数据md5校验码
        ///</summary>
        [JsonProperty("studyDataMd5", NullValueHandling = NullValueHandling.Ignore)]
        public string StudyDataMd5 { get; set; }

        ///<summary>
        /// unix时间戳，长度10位，单位为秒
        ///</summary>
        [JsonProperty("timestamp", NullValueHandling = NullValueHandling.Ignore)]
        public long Timestamp { get; set; }

        ///<summary>
        /// 响应结果
        ///</summary>
        [JsonProperty("status", NullValueHandling = NullValueHandling.Ignore)]
        public PublicReply Status { get; set; }

        /// <summary>
        /// The text form includes the full base64 study data, so it can be large.
        /// </summary>
        public override string ToString()
        {
            return ToJson();
        }

        /// <summary>
        /// Timestamp is always written, as 0 when unset. The StudyData property is ignored, so the
        /// data is written once, as studyData.
        /// </summary>
        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, EvdaRen.CyraTroAiSDK.Plugin.API.Util.ConverterJSON.Settings);
        }

        /// <summary>
        /// A missing studyData leaves StudyDataBase64 null, and reading StudyData then throws.
        /// Nothing here checks the bytes against StudyDataMd5.
        /// </summary>
        public static GetStudyDataReply FromJson(string jsonStr)
        {
            return JsonConvert.DeserializeObject<GetStudyDataReply>(jsonStr, EvdaRen.CyraTroAiSDK.Plugin.API.Util.ConverterJSON.Settings);
        }
    }
}
