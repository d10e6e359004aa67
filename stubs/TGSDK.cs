// Together.TGSDK 激励广告 SDK 的简单替身（stand-in）：不联网，不放真广告。
// 预加载之后就能播放；播放立刻结束，并以看完（isLook 为 true）回调。
using System;

namespace Together
{
    public static class TGSDK
    {
        static bool preloaded;

        public static Action<string, string, bool> AdCloseCallback;

        public static void Initialize(string appId) { }

        public static void PreloadAd() => preloaded = true;

        public static bool CouldShowAd(string id) => preloaded;

        /// <summary>
        /// Nothing is shown and preloaded is not checked, so the close callback runs inside this
        /// call. The real SDK reports it only after the ad closes.
        /// </summary>
        public static void ShowAd(string id) => AdCloseCallback?.Invoke(id, "", true);
    }
}
