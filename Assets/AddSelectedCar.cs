/*
 * Swaps the current banner for a top-left one; the bridge must be initialized first.
 */
using UnityEngine;

public class AddSelectedCar : MonoBehaviour {

    void Awake() {
        AdunionIns.Instance.CloseBannerAdCs();
        AdunionIns.Instance.ShowBannerAdCs (AdUnionBannerPos.POS_LEFT_TOP);
    }
}
