/*
 * Wraps one ShopBaseInfo under the key shopInfo as the JSON body for editing shop details.
 */
namespace EvdaRen.CyraTroAiSDK.Plugin.API.Model
{
    using Newtonsoft.Json;

    /// <summary>
    /// 编辑商店信息
    /// </summary>
    public class EditShopInfoRequest
    {
        ///<summary>
        /// 商店信息
        ///</summary>
        [JsonProperty("shopInfo", NullValueHandling = NullValueHandling.Ignore)]
        public ShopBaseInfo ShopInfo { get; set; }

        public override string ToString()
        {
            return ToJson();
        }

        public virtual string ToJson()
        {
            // A null ShopInfo is dropped, leaving an empty object; otherwise the nested
            // ShopBaseInfo is written by its own attributes inside the same call.
            return JsonConvert.SerializeObject(this, EvdaRen.CyraTroAiSDK.Plugin.API.Util.ConverterJSON.Settings);
        }

        public static EditShopInfoRequest FromJson(string jsonStr)
        {
            return JsonConvert.DeserializeObject<EditShopInfoRequest>(jsonStr, EvdaRen.CyraTroAiSDK.Plugin.API.Util.ConverterJSON.Settings);
        }
    }
}
