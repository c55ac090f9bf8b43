/*
 * Returns the LAN devices found, as a list of LocalSyncHostInfo along with a PublicReply status,
 * converted to and from JSON under the keys status and hostList.
 */
namespace EvdaRen.CyraTroAiSDK.Plugin.API.Model
{
    using Newtonsoft.Json;
    using System.Collections.Generic;

    /// <summary>
    /// 获取局域网设备列表返回
    /// </summary>
    public class GetLocalSyncHostInfoReply
    {
        ///<summary>
        /// 响应结果
        ///</summary>
        [JsonProperty("status", NullValueHandling = NullValueHandling.Ignore)]
        public PublicReply Status { get; set; }

        ///<summary>
        /// 设备列表
        ///</summary>
        [JsonProperty("hostList", NullValueHandling = NullValueHandling.Ignore)]
        public List<LocalSyncHostInfo> HostList { get; set; }

        public override string ToString()
        {
            return ToJson();
        }

        public virtual string ToJson()
        {
            // An empty HostList is written as an empty array, while a null one drops the key, so
            // readers see the two cases differently.
            return JsonConvert.SerializeObject(this, EvdaRen.CyraTroAiSDK.Plugin.API.Util.ConverterJSON.Settings);
        }

        public static GetLocalSyncHostInfoReply FromJson(string jsonStr)
        {
            return JsonConvert.DeserializeObject<GetLocalSyncHostInfoReply>(jsonStr, EvdaRen.CyraTroAiSDK.Plugin.API.Util.ConverterJSON.Settings);
        }
    }
}
