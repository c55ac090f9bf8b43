using EvdaRen.CyraTroAiSDK.Plugin.API.Model;

namespace EvdaRen.CyraTroAiSDK.Plugin.Window.CameraAreaSetting
{
    /// <summary>
    /// 相机分辨率选项缓存
    /// </summary>
    public class CameraSupportInfoCache
    {
        /// <summary>
        /// The text shown in the resolution box, for example "1280x720 30fps". A null info leaves
        /// it null, which matches no item.
        /// </summary>
        public string Key { get; private set; }
        public int Width { get; private set; }
        public int Height { get; private set; }
        public long Fps { get; private set; }

        public CameraSupportInfoCache(CameraSupportInfo info)
        {
            if (info == null)
            {
                return;
            }
            Width = info.Width;
            Height = info.Height;
            Fps = info.Fps;
            Key = string.Format("{0}x{1} {2}fps", Width, Height, Fps);
        }
    }
}
