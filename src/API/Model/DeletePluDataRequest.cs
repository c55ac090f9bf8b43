/*
 * Carries a list of PluInfo entries under the key pluList as the JSON body for deleting predefined
 * plu data.
 */
namespace EvdaRen.CyraTroAiSDK.Plugin.API.Model
{
    using Newtonsoft.Json;
    using System.Collections.Generic;

    /// <summary>
    /// 删除预定义plu
    /// </summary>
    public class DeletePluDataRequest
    {
        ///<summary>
        /// 删除预定义plu
        ///</summary>
        [JsonProperty("pluList", NullValueHandling = NullValueHandling.Ignore)]
        public List<PluInfo> PluList { get; set; }

        public override string ToString()
        {
            return ToJson();
        }

        public virtual string ToJson()
        {
            // With PluList null the output is an empty JSON object; with an empty list it is an
            // object holding an empty pluList array.
            return JsonConvert.SerializeObject(this, EvdaRen.CyraTroAiSDK.Plugin.API.Util.ConverterJSON.Settings);
        }

        public static DeletePluDataRequest FromJson(string jsonStr)
        {
            return JsonConvert.DeserializeObject<DeletePluDataRequest>(jsonStr, EvdaRen.CyraTroAiSDK.Plugin.API.Util.ConverterJSON.Settings);
        }
    }
}
