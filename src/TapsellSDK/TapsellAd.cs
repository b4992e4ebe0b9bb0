/*
 * An ad id and zone id, serializable so Unity can fill the public fields.
 */
namespace TapsellSDK{
	[System.Serializable]
	public class TapsellAd{
		public string adId;
		public string zoneId;
	}
}
