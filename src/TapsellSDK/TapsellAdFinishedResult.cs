/*
 * Serializable result for an ended ad, with completed and rewarded flags.
 */
namespace TapsellSDK{
	[System.Serializable]
	public class TapsellAdFinishedResult{
		public string adId;
		public string zoneId;
		public bool completed;
		public bool rewarded;
	}
}
