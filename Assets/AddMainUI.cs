/*
 * On wake, initializes the ad bridge and shows a top-left banner.
 */
using UnityEngine;

public class AddMainUI : MonoBehaviour {
    void Awake() {
        AdunionIns.Instance.InitAdunionInsCs ();
        AdunionIns.Instance.ShowBannerAdCs(AdUnionBannerPos.POS_LEFT_TOP);
    }
}
