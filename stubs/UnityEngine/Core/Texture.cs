// Stands in for UnityEngine.Texture, Texture2D and TextureFormat: textures keep their size and the
// pixels the code loads into them; nothing is drawn.
using System;

namespace UnityEngine {
    public enum TextureFormat {
        RGB24 = 3,
        RGBA32 = 4,
    }

    public class Texture : Object {
        int m_Width;
        int m_Height;

        public virtual int width { get { return m_Width; } set { m_Width = value; } }
        public virtual int height { get { return m_Height; } set { m_Height = value; } }
    }

    public class Texture2D : Texture {
        // Four bytes (RGBA) a pixel.
        byte[] pixels = new byte[0];

        // A blank placeholder (Resources.Load).
        internal Texture2D() { }

        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain) : this(width, height, textureFormat, mipChain, false) { }

        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain, bool linear) {
            this.width = width;
            this.height = height;
            pixels = new byte[Math.Max(0, width * height * 4)];
        }

        static Texture2D m_White;

        public static Texture2D whiteTexture {
            get {
                if (m_White == null) {
                    m_White = new Texture2D(4, 4, TextureFormat.RGBA32, false) { name = "UnityWhite" };
                    Array.Fill(m_White.pixels, (byte)255);
                }
                return m_White;
            }
        }

        public void Apply() { }

        // Nothing is rendered, so what is read from the screen is black.
        public void ReadPixels(Rect source, int destX, int destY) {
            for (int y = 0; y < (int)source.height; y++) {
                for (int x = 0; x < (int)source.width; x++) {
                    int px = destX + x, py = destY + y;
                    if (px < 0 || py < 0 || px >= width || py >= height) continue;
                    int i = (py * width + px) * 4;
                    pixels[i] = pixels[i + 1] = pixels[i + 2] = 0;
                    pixels[i + 3] = 255;
                }
            }
        }

        public void LoadRawTextureData(byte[] data) {
            pixels = new byte[Math.Max(0, width * height * 4)];
            Array.Copy(data, pixels, Math.Min(data.Length, pixels.Length));
        }

        // Not a real JPEG (nothing decodes it): width and height as two little-endian ints, then
        // the RGBA pixels.
        public byte[] EncodeToJPG() {
            byte[] result = new byte[8 + pixels.Length];
            BitConverter.GetBytes(width).CopyTo(result, 0);
            BitConverter.GetBytes(height).CopyTo(result, 4);
            pixels.CopyTo(result, 8);
            return result;
        }
    }
}
