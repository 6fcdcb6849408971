// Stands in for UnityEngine.RenderTexture: a size and the active target; holds no pixels.
namespace UnityEngine {
    public class RenderTexture : Texture {
        public static RenderTexture active { get; set; }

        public RenderTexture() {
        }

        public RenderTexture(int width, int height, int depth) {
            this.width = width;
            this.height = height;
        }
    }
}
