/*
 * Answers a query about local sync groups with a PublicReply status, a LocalSyncHostInfo
 * describing this host, and a list of LocalSyncGroupInfo groups, each of which lists its own
 * member hosts. The whole three-level tree is written and read by one JsonConvert call using
 * ConverterJSON.Settings.
 */
namespace EvdaRen.CyraTroAiSDK.Plugin.API.Model
{
    using Newtonsoft.Json;
    using System.Collections.Generic;

    /// <summary>
    /// 获取本机分组组信息返回
    /// </summary>
    public class GetLocalSyncGroupInfoReply
    {
        ///<summary>
        /// 响应结果
        ///</summary>
        [JsonProperty("status", NullValueHandling = NullValueHandling.Ignore)]
        public PublicReply Status { get; set; }

        ///<summary>
        /// 本机信息
        ///</summary>
        [JsonProperty("localHostInfo", NullValueHandling = NullValueHandling.Ignore)]
        public LocalSyncHostInfo LocalHostInfo { get; set; }

        ///<summary>
        /// 学习分组信息列表
        ///</summary>
        [JsonProperty("groupInfoList", NullValueHandling = NullValueHandling.Ignore)]
        public List<LocalSyncGroupInfo> GroupInfoList { get; set; }

        public override string ToString()
        {
            return ToJson();
        }

        public virtual string ToJson()
        {
            // Null members at any level are left out, so a group with no HostList is written
            // without that key.
            return JsonConvert.SerializeObject(this, EvdaRen.CyraTroAiSDK.Plugin.API.Util.ConverterJSON.Settings);
        }

        public static GetLocalSyncGroupInfoReply FromJson(string jsonStr)
        {
            return JsonConvert.DeserializeObject<GetLocalSyncGroupInfoReply>(jsonStr, EvdaRen.CyraTroAiSDK.Plugin.API.Util.ConverterJSON.Settings);
        }
    }
}
