/*
 * Integer-backed enums for AI mode, study-data query scope and local sync direction; explicit
 * values fix each member's number.
 */
using EvdaRen.CyraTroAiSDK.Plugin.API.Util;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json;

namespace EvdaRen.CyraTroAiSDK.Plugin.API.Model
{
    public enum AiModeType
    {
        General = 0,
        Fresh = 1,
        Snack = 2,
    }
    public enum GetStudyDataModeType
    {
        AllMode = 0,
        NewFeat = 1,
        NewPlu = 2,
    }
    /// <summary>
    /// Zero disables syncing; the other values choose two-way, receive-only or send-only.
    /// </summary>
    public enum LocalSyncGroupFlagType
    {
        DisableSync = 0,
        TwoWaySync = 1,
        OnlyReceiveSync = 2,
        OnlySendSync = 3,
    }
}
