/*
 * Serializable native banner data: text fields, image URLs and textures, read through plain
 * getters. Clicked reports the click for this banner's zone and ad.
 */
using UnityEngine;
namespace TapsellSDK{
	[System.Serializable]
	public class TapsellNativeBannerAd{
		public string adId;
		public string zoneId;
		public string title;
		public string description;
		public string iconUrl;
		public string callToActionText;
		public string portraitStaticImageUrl;
		public string landscapeStaticImageUrl;
		/// <summary>
		/// These textures are separate fields from the URL strings above; the getters return them
		/// as stored, null until something assigns them.
		/// </summary>
		public Texture2D portraitBannerImage;
		public Texture2D landscapeBannerImage;
		public Texture2D iconImage;
		public string GetTitle(){
			return title;
		}
		public string GetDescription(){
			return description;
		}
		public string GetCallToAction(){
			return callToActionText;
		}
		public Texture2D GetPortraitBannerImage(){
			return portraitBannerImage;
		}
		public Texture2D GetLandscapeBannerImage(){
			return landscapeBannerImage;
		}
		public Texture2D GetIcon(){
			return iconImage;
		}
		public void Clicked(){
			// zoneId is passed first, then adId.
			Tapsell.OnNativeBannerAdClicked(zoneId, adId);
		}
	}
}
