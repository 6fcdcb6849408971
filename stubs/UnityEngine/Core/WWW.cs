// Stands in for UnityEngine.WWW: a file:// URL reads the file at once; any other URL ends with an
// error (there is no network). The texture is a blank placeholder named after the URL.
using System;
using System.IO;

namespace UnityEngine {
    public class WWW {
        string url;
        Texture2D m_Texture;

        public WWW(string url) {
            this.url = url;
            if (url.StartsWith("file://", StringComparison.OrdinalIgnoreCase)) {
                string path = Uri.UnescapeDataString(url.Substring("file://".Length));
                if (!File.Exists(path)) error = "Couldn't open file " + path;
            } else {
                error = "Cannot resolve destination host";
            }
            isDone = true;
        }

        public bool isDone { get; private set; }
        public string error { get; private set; }

        public Texture2D texture {
            get {
                if (m_Texture == null) m_Texture = new Texture2D() { name = url };
                return m_Texture;
            }
        }
    }
}
