// Stands in for UnityEngine.Shader: a named placeholder; nothing is compiled or drawn.
namespace UnityEngine {
    public class Shader : Object {
        public static Shader Find(string name) {
            Shader shader = new Shader();
            shader.name = name;
            return shader;
        }
    }
}
