/*
 * Holds the one serializer settings object that the models' ToJson and FromJson methods share.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace EvdaRen.CyraTroAiSDK.Plugin.API.Util
{
    public static class ConverterJSON
    {
        /// <summary>
        /// Metadata keys such as $type get no special handling, date-like strings stay strings
        /// unless a member is typed as a date, and dates without a zone are read as UTC.
        /// </summary>
        public static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            MetadataPropertyHandling = MetadataPropertyHandling.Ignore,
            DateParseHandling = DateParseHandling.None,
            Converters =
            {
                new Newtonsoft.Json.Converters.IsoDateTimeConverter { DateTimeStyles = System.Globalization.DateTimeStyles.AssumeUniversal }
            },
        };
    }
}
