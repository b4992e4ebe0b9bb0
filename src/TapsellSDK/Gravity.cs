/*
 * Integer codes for five placement positions, numbered 1 to 5.
 */
namespace TapsellSDK{
	public class Gravity{
		public static int TOP = 1;
		public static int BOTTOM = 2;
		public static int LEFT = 3;
		public static int RIGHT = 4;
		public static int CENTER = 5;
	}
}
