/*
 * Enumerations for the plugin API model that cover sync modes, matching and performance settings,
 * price units, reply codes, study data modes and weight status, each with explicit underlying
 * integer values so values from a numeric interface map onto named members.
 */
using System.Windows.Forms;

namespace EvdaRen.CyraTroAiSDK.Plugin.API.Model
{
    public enum LocalSyncGroupInfoModeType
    {
        CreateGroup = 0,
        JoinGroup = 1,
        ExitGroup = 2,
        SetGroupName = 3,
        SetGroupFlag = 4
    }

    /// <summary>
    /// The values are not contiguous: 1 and 5 to 8 have no names, so casting such an integer yields
    /// an unnamed MarkType value.
    /// </summary>
    public enum MarkType
    {
        NoAction = 0,
        MatchOut = 2,
        Shortcut = 3,
        Search = 4,
        StudyMode = 9
    }

    public enum MatchingType
    {
        Auto = 0,
        Forcibly = 1
    }


    public enum PerformanceModeType
    {
        BalancedMode = 0,
        EfficientMode = 1
    }


    public enum PluSyncModeType
    {
        Full = 0,
        Demo = 1,
        Append = 2
    }


    public enum PriceUnitType
    {
        Weight = 0,
        Number = 1
    }

    /// <summary>
    /// The default value of a ReplyCodeType field is ErrUnknown, not Success, because ErrUnknown is
    /// 0. Error codes are grouped by thousands, for example 2001 to 2006 sit together.
    /// </summary>
    public enum ReplyCodeType
    {
        ErrUnknown = 0,
        Success = 1,
        ErrNotInit = 1001,
        ErrInit = 1002,
        ErrParams = 1003,
        ErrVersionInfo = 1004,
        ErrSetConfig = 1005,
        ErrNotSupport = 1006,
        ErrReplaceSn = 2001,
        ErrNotActivate = 2002,
        ErrActivate = 2003,
        ErrDeviceInfo = 2004,
        ErrActivateExpired = 2005,
        ErrSystemTime = 2006,
        ErrNotLoadSo = 3001,
        ErrLoadSo = 3002,
        ErrNotInitSo = 3003,
        ErrInitSo = 3004,
        ErrAi = 3005,
        ErrNotIdentify = 3006,
        ErrRecogModel = 3600,
        ErrRecogModelValidation = 3601,
        ErrRecogModelAcceleration = 3602,
        ErrRecogModelPreprocess = 3603,
        ErrRecogModelPostprocess = 3604,
        ErrRecogModelParam = 3605,
        ErrRecogModelMemory = 3606,
        ErrRecogModelData = 3607,
        ErrRecogModelPipiline = 3608,
        ErrRecogModelFile = 3609,
        ErrRecogModelKeyEmpty = 3610,
        ErrMatchRuleNeedSync = 3801,
        ErrMatchRuleParam = 3802,
        ErrMatchRuleMemory = 3803,
        ErrMatchRuleData = 3804,
        ErrMatchRulePipiline = 3805,
        ErrMatchRuleFile = 3806,
        ErrMatchRuleFileEmpty = 3807,
        ErrCamera = 4001,
        ErrImage = 4002,
        ErrInitPluData = 5001,
        ErrInitIconMatch = 5002,
        ErrIconMatch = 5003,
        ErrPluNotExist = 5004,
        ErrPluLock = 5005,
        ErrPluSetInfo = 5006,
        ErrNetwork = 6001,
    }

    /// <summary>
    /// Merger_ and Replace_ share values with Merger and Replace, so a value of 0 may format as
    /// either name with ToString, and either name parses to the same value.
    /// </summary>
    public enum SetStudyDataModeType
    {
        Merger = 0,
        Merger_ = 0,
        Replace = 1,
        Replace_ = 1,
        MergerAppend = 2,
    }


    public enum WeightStatusType
    {
        Unstable = 0,
        Stable = 1,
        Error = 2,
        Overload = 3,
        Underload = 4
    }
}
