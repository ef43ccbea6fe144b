/*
 * Wraps static Java ad and link methods behind a lazily created singleton. InitAdunionInsCs must
 * run before any other method, because it creates both Java class handles the others call through;
 * until then those fields are null.
 */
using UnityEngine;

public class AdunionIns {
    private static AdunionIns mInstance = null;

    private AndroidJavaClass mAdUnionCls;
    private AndroidJavaClass linkTool;

    /// <summary>
    /// Created on first access and reused afterward, so all callers share one instance and its Java
    /// handles.
    /// </summary>
    public static AdunionIns Instance{
        get {
            if (mInstance == null) {
                mInstance = new AdunionIns();
            }
            return mInstance;
        }
    }

	public void InitAdunionInsCs() {
		mAdUnionCls = new AndroidJavaClass ("com.letang.adunion.JoyAd4Unity");
        linkTool = new AndroidJavaClass ("com.AldeTor.LORMETO.Crazymoto3D.LinkTool");

		// Both Java init methods receive the current Unity activity, read from UnityPlayer's
		// static currentActivity field. Calling this method again builds fresh handles and re-runs
		// both inits.
		AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");

		mAdUnionCls.CallStatic("InitAdunionUnity", obj_Activity);
        linkTool.CallStatic ("InitLinkTool", obj_Activity);
	}

    public void LinkByDefaultBrowser(string url) {
        linkTool.CallStatic ("LinkByDefaultBrowser", url);
    }

    public void DetailByGooglePlay(string url) {
        linkTool.CallStatic ("DetailByGooglePlay", url);
    }

	public void ShowFullScreenAdCs(string adpoint) {
		mAdUnionCls.CallStatic ("ShowAd", adpoint);
	}

	public void ShowBannerAdCs(int position) {
		mAdUnionCls.CallStatic ("ShowBannerAd", position);
	}

    public void CloseBannerAdCs() {
        mAdUnionCls.CallStatic ("CloseBannerAd");
    }

    public void DestroyAdsCs() {
        mAdUnionCls.CallStatic ("DestroyAds");
    }
}
