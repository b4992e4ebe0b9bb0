/*
 * Options for showing an ad: five rotation mode codes, numbered 1 to 5, and three flags.
 */
namespace TapsellSDK {
    public class TapsellShowOptions {
        public static int ROTATION_LOCKED_PORTRAIT = 1;
        public static int ROTATION_LOCKED_LANDSCAPE = 2;
        public static int ROTATION_UNLOCKED = 3;
        public static int ROTATION_LOCKED_REVERSED_PORTRAIT = 4;
        public static int ROTATION_LOCKED_REVERSED_LANDSCAPE = 5;
        /// <summary>
        /// Defaults to 3, unlocked rotation; the three flags default to false.
        /// </summary>
        public int rotationMode = TapsellShowOptions.ROTATION_UNLOCKED;
        public bool backDisabled;
        public bool immersiveMode;
        public bool showDialog;
    }
}
