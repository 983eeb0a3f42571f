using System.Collections.Generic;

namespace Multi_Wipe_Version_0._4
{
    /// <summary>
    /// State shared by the main form, the wipe windows and the licence code.
    /// </summary>
    public static class GlobalVariables
    {
        // Part of the licence hash, which converts each character to a byte, so it keeps to
        // characters up to U+00FF.
        public const string Version = "1.0 Beta";

        // Device names, such as "\\.\PHYSICALDRIVE1", of the drives being wiped.
        public static List<string> WipesInProgress = new List<string>();
    }
}
