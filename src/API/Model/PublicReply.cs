namespace EvdaRen.CyraTroAiSDK.Plugin.API.Model
{
    using Newtonsoft.Json;

    /// <summary>
    /// 公共响应结果
    /// </summary>
    public class PublicReply
    {
        ///<summary>
        /// 响应码
        ///</summary>
        [JsonProperty("code", NullValueHandling = NullValueHandling.Ignore)]
        public ReplyCodeType Code { get; set; }

        ///<summary>
        /// 响应消息
        ///</summary>
        [JsonProperty("msg", NullValueHandling = NullValueHandling.Ignore)]
        public string Msg { get; set; }
    }
}
