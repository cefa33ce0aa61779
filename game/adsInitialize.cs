/*
 * Sets up the shared ads manager when the scene starts, shows a top banner and a one-time
 * interstitial, and offers a share action with an optional click sound.
 */
using UnityEngine;

public class adsInitialize : MonoBehaviour
{
		public AudioClip buttonClick;
		/// <summary>
		/// Static, so it survives scene reloads and the interstitial appears only once per run.
		/// </summary>
		static bool once = true;
		void Start ()
		{
				AdsManager adsManager = AdsManager.SharedObject ();
				adsManager.admobBannerID = "YOUR_ADMOB_BANNER_ID";
				adsManager.showBannerAtTop = true;
				adsManager.admobIntertitialID = "YOUR_ADMOB_INTERSTITIAL_ID";
				adsManager.LeadboltApiKey = "YOUR_LEADBOLT_API_KEY";
                adsManager.HeyzapPublisherID = "YOUR_HEYZAP_PUBLISHER_ID";

                adsManager.Initialize ();
				AdsManager.SharedObject ().ShowBanner ();
				if (once) {
						AdsManager.SharedObject ().ShowAdmobInterstitial ();
						once = false;
				}
		}

		void Update ()
		{
		}

		public void share ()
		{
				// The click sound plays only when the stored preference is exactly the string
				// True.
				if (PlayerPrefs.GetString ("MusicOn") == "True") {
						audio.PlayOneShot (buttonClick, 0.1f);
				}
				SocialNetworks.ShareURL ("Clash Of Egyptian Archers", "https://play.google.com/store/apps/details?id=com.example.archer.clash");
		}

		 
}
