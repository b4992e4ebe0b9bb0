/*
 * Serializable error message paired with the zone it concerns.
 */
namespace TapsellSDK{
	[System.Serializable]
	public class TapsellError{
		public string message;
		public string zoneId;
	}
}
