/*
 * Wraps a Java-side ad object held as an AndroidJavaObject, forwarding a request to show the
 * dislike dialog and registering a listener on that same object.
 */
using UnityEngine;
using UnityEngine.Scripting;

namespace ByteDance.Union
{
    [Preserve]
    public sealed class AdDislike
    {
        private readonly AndroidJavaObject ad;

        internal AdDislike(AndroidJavaObject ad)
        {
            this.ad = ad;
        }

        public void ShowDislikeDialog()
        {
            this.ad.Call("showDislikeDialog");
        }

        public void SetDislikeInteractionCallback(IDislikeInteractionListener listener)
        {
            // The wrapper, not the listener itself, is what the Java call receives as its
            // argument.
            var callback = new DislikeInteractionCallback(listener);
            this.ad.Call("setDislikeInteractionCallback", callback);
        }
    }
}
