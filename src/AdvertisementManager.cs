/*
 * Configures a banner ad through AdvertisementHandler when the object starts, passing placement,
 * animation and debug settings, then calls EnableAds; nothing runs per frame.
 */
using UnityEngine;
using com.monsieurvanvince.AdvertisementManager;

public class AdvertisementManager : MonoBehaviour {

	// Use this for initialization
	void Start () {
		AdvertisementHandler.Instantiate(
		"YOUR_AD_UNIT_ID",
		AdvertisementHandler.AdvSize.BANNER,
		AdvertisementHandler.AdvOrientation.HORIZONTAL,
		AdvertisementHandler.Position.BOTTOM,
		AdvertisementHandler.Position.CENTER_HORIZONTAL,
		false,
		AdvertisementHandler.AnimationInType.SLIDE_IN_LEFT,
		AdvertisementHandler.AnimationOutType.FADE_OUT,
		AdvertisementHandler.LevelOfDebug.LOW);
		AdvertisementHandler.EnableAds();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
