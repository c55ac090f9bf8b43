/*
 * Describes one local sync group by its key string, its name and the LocalSyncHostInfo entries in
 * it. It appears in GetLocalSyncGroupInfoReply lists and is converted to and from JSON with the
 * shared settings.
 */
namespace EvdaRen.CyraTroAiSDK.Plugin.API.Model
{
    using Newtonsoft.Json;
    using System.Collections.Generic;

    /// <summary>
    /// 本地组同步信息
    /// </summary>
    public class LocalSyncGroupInfo
    {
        ///<summary>
        /// 组密钥
        ///</summary>
        [JsonProperty("groupKey", NullValueHandling = NullValueHandling.Ignore)]
        public string GroupKey { get; set; }

        ///<summary>
        /// 组名称
        ///</summary>
        [JsonProperty("groupName", NullValueHandling = NullValueHandling.Ignore)]
        public string GroupName { get; set; }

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
            // Each member host is written with its own groupKey and groupName, so the group's
            // values appear again inside every host that sets them.
            return JsonConvert.SerializeObject(this, EvdaRen.CyraTroAiSDK.Plugin.API.Util.ConverterJSON.Settings);
        }

        public static LocalSyncGroupInfo FromJson(string jsonStr)
        {
            return JsonConvert.DeserializeObject<LocalSyncGroupInfo>(jsonStr, EvdaRen.CyraTroAiSDK.Plugin.API.Util.ConverterJSON.Settings);
        }
    }
}
