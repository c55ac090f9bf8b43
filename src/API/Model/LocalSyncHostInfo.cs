/*
 * Describes one device on the local network for sync: its OS string, group name and group key, an
 * online flag, its IPv4 and IPv6 address lists, an instance name, a port held as a long, and a
 * group role as LocalSyncGroupFlagType. It is used on its own as this host's record and inside the
 * host lists of sync groups and LAN replies.
 */
namespace EvdaRen.CyraTroAiSDK.Plugin.API.Model
{
    using Newtonsoft.Json;
    using System.Collections.Generic;

    /// <summary>
    /// 局域网设备信息
    /// </summary>
    public class LocalSyncHostInfo
    {
        ///<summary>
        /// 系统平台(Linux/Windows)
        ///</summary>
        [JsonProperty("systemOS", NullValueHandling = NullValueHandling.Ignore)]
        public string SystemOS { get; set; }

        ///<summary>
        /// 分组名称
        ///</summary>
        [JsonProperty("groupName", NullValueHandling = NullValueHandling.Ignore)]
        public string GroupName { get; set; }

        ///<summary>
        /// 是否在线
        ///</summary>
        [JsonProperty("online", NullValueHandling = NullValueHandling.Ignore)]
        public bool Online { get; set; }

        ///<summary>
        /// ipv4地址列表
        ///</summary>
        [JsonProperty("ipv4List", NullValueHandling = NullValueHandling.Ignore)]
        public List<string> Ipv4List { get; set; }

        ///<summary>
        /// ipv6地址列表
        ///</summary>
        [JsonProperty("ipv6List", NullValueHandling = NullValueHandling.Ignore)]
        public List<string> Ipv6List { get; set; }

        ///<summary>
        /// 实例名称
        ///</summary>
        [JsonProperty("instance", NullValueHandling = NullValueHandling.Ignore)]
        public string Instance { get; set; }

        ///<summary>
        /// 端口号
        ///</summary>
        [JsonProperty("port", NullValueHandling = NullValueHandling.Ignore)]
        public long Port { get; set; }

        ///<summary>
        /// 组标识(0:无组 1:主机...) 本地同步组中 请求为无组
        ///</summary>
        [JsonProperty("groupFlag", NullValueHandling = NullValueHandling.Ignore)]
        public LocalSyncGroupFlagType GroupFlag { get; set; }

        ///<summary>
        /// 加入的组密钥 本地同步组中 请求为空
        ///</summary>
        [JsonProperty("groupKey", NullValueHandling = NullValueHandling.Ignore)]
        public string GroupKey { get; set; }

        public override string ToString()
        {
            return ToJson();
        }

        public virtual string ToJson()
        {
            // Online, Port and GroupFlag are value types and stay in the output whatever the null
            // rule says; the string and list members drop out when they are null.
            return JsonConvert.SerializeObject(this, EvdaRen.CyraTroAiSDK.Plugin.API.Util.ConverterJSON.Settings);
        }

        public static LocalSyncHostInfo FromJson(string jsonStr)
        {
            // Port is a long, so nothing here limits it to the 0 to 65535 range of a network port;
            // a value such as 70000 is read and written unchanged.
            return JsonConvert.DeserializeObject<LocalSyncHostInfo>(jsonStr, EvdaRen.CyraTroAiSDK.Plugin.API.Util.ConverterJSON.Settings);
        }
    }
}
