// Stands in for UnityEngine.TrailRenderer: draws nothing.
namespace UnityEngine {
    public class TrailRenderer : Renderer {
    }
}
