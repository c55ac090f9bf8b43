using System.Collections.Generic;
using EvdaRen.CyraTroAiSDK.Plugin.API.Model;

namespace EvdaRen.CyraTroAiSDK.Plugin.Window.CameraAreaSetting
{
    /// <summary>
    /// 相机选项缓存
    /// </summary>
    public class CameraInfoCache
    {
        /// <summary>
        /// The text shown in the camera box. The id keeps it apart between cameras of the same
        /// name, so one camera has the same Key in the list and as the selected camera.
        /// </summary>
        public string Key { get; private set; }
        public long Id { get; private set; }
        /// <summary>
        /// The resolution selected in the resolution box.
        /// </summary>
        public CameraSupportInfoCache SupportInfoCache { get; set; } = new CameraSupportInfoCache(null);
        /// <summary>
        /// Key to resolution, from the camera's supportInfoList.
        /// </summary>
        public Dictionary<string, CameraSupportInfoCache> SupportInfoCacheMap { get; private set; } = new Dictionary<string, CameraSupportInfoCache>();

        public CameraInfoCache()
        {
        }

        /// <summary>
        /// A null camera gives an empty cache whose Key is null.
        /// </summary>
        public CameraInfoCache(CameraInfo camera)
        {
            if (camera == null)
            {
                return;
            }
            Id = camera.Id;
            Key = string.Format("{0} ({1})", camera.Name, camera.Id);
            SupportInfoCache = new CameraSupportInfoCache(camera.SupportInfo);
            foreach (var info in camera.SupportInfoList ?? new List<CameraSupportInfo>())
            {
                var cache = new CameraSupportInfoCache(info);
                SupportInfoCacheMap[cache.Key] = cache;
            }
        }

        public CameraInfoCache(CameraInfoCache other)
        {
            Key = other.Key;
            Id = other.Id;
            SupportInfoCache = other.SupportInfoCache;
            SupportInfoCacheMap = other.SupportInfoCacheMap;
        }
    }
}
