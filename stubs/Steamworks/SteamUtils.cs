// Stand-in for Steamworks.NET's SteamUtils image calls: the one image there is, a blank large
// avatar (184 x 184, every byte 0).
using System;

namespace Steamworks {
    public static class SteamUtils {
        internal const int blankImage = 1;
        const uint blankSize = 184;

        // Declared with ref, as the scripts call it (Steamworks.NET has out).
        public static bool GetImageSize(int iImage, ref uint pnWidth, ref uint pnHeight) {
            if (iImage != blankImage) {
                pnWidth = 0;
                pnHeight = 0;
                return false;
            }
            pnWidth = blankSize;
            pnHeight = blankSize;
            return true;
        }

        public static bool GetImageRGBA(int iImage, byte[] pubDest, int nDestBufferSize) {
            if (iImage != blankImage || nDestBufferSize < 4 * blankSize * blankSize) {
                return false;
            }
            Array.Clear(pubDest, 0, (int)(4 * blankSize * blankSize));
            return true;
        }
    }
}
