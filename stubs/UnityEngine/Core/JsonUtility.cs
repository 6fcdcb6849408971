// Stands in for UnityEngine.JsonUtility, with Unity's serializer rules: public fields (not static,
// const, readonly or [NonSerialized]); numbers, bools, strings, enums (as numbers), arrays and
// List<> of those, [Serializable] classes and structs and Unity's own structs (Vector3,
// Quaternion, Color...) as nested objects. A null string is written as "", a null list or array
// as [], a null nested class as its default object.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text;
using System.Text.Json;

namespace UnityEngine {
    public class JsonUtility {
        const int MaxDepth = 10;

        public static string ToJson(object obj, bool prettyPrint) {
            if (obj == null) return "";
            StringBuilder b = new StringBuilder();
            WriteObject(b, obj, prettyPrint, 0);
            return b.ToString();
        }

        public static T FromJson<T>(string json) {
            if (string.IsNullOrEmpty(json)) return default(T);
            // Malformed text throws System.Text.Json's JsonException from here, whereas Unity
            // throws an ArgumentException reporting a JSON parse error.
            using (JsonDocument doc = JsonDocument.Parse(json)) {
                // A type derived from UnityEngine.Object, such as a MonoBehaviour, is still
                // created by reflection and filled here; Unity's FromJson rejects such types with
                // an ArgumentException.
                object result = Activator.CreateInstance(typeof(T), true);
                Fill(result, doc.RootElement);
                return (T)result;
            }
        }

        // Which fields are written and read

        static Dictionary<Type, List<FieldInfo>> fieldCache = new Dictionary<Type, List<FieldInfo>>();

        static List<FieldInfo> Fields(Type type) {
            if (fieldCache.TryGetValue(type, out List<FieldInfo> list)) return list;
            list = new List<FieldInfo>();
            Stack<Type> chain = new Stack<Type>();
            for (Type t = type; t != null && t != typeof(object) && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(Object); t = t.BaseType) chain.Push(t);
            foreach (Type t in chain) {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
                    if (f.IsInitOnly || f.IsNotSerialized) continue;
                    // Only public fields pass this check, so private fields marked
                    // [SerializeField] are neither written nor read; Unity serializes those too.
                    if (!f.IsPublic) continue;
                    if (!Supported(f.FieldType)) continue;
                    list.Add(f);
                }
            }
            fieldCache[type] = list;
            return list;
        }

        static bool IsPlain(Type t) {
            return t.IsPrimitive || t == typeof(string) || t.IsEnum || t == typeof(decimal);
        }

        static bool IsNested(Type t) {
            if (typeof(Object).IsAssignableFrom(t)) return false;
            if (t.IsGenericType || t.IsAbstract || t.IsInterface) return false;
            return t.IsSerializable || (t.IsValueType && t.Namespace == "UnityEngine");
        }

        static Type ElementType(Type t) {
            if (t.IsArray && t.GetArrayRank() == 1) return t.GetElementType();
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return t.GetGenericArguments()[0];
            return null;
        }

        static bool Supported(Type t) {
            if (IsPlain(t) || IsNested(t) || typeof(Object).IsAssignableFrom(t)) return true;
            Type e = ElementType(t);
            return e != null && ElementType(e) == null && (IsPlain(e) || IsNested(e) || typeof(Object).IsAssignableFrom(e));
        }

        // Writing

        static void Indent(StringBuilder b, bool pretty, int depth) {
            if (!pretty) return;
            b.Append('\n');
            b.Append(' ', depth * 4);
        }

        static void WriteObject(StringBuilder b, object obj, bool pretty, int depth) {
            b.Append('{');
            bool first = true;
            if (depth < MaxDepth) {
                foreach (FieldInfo f in Fields(obj.GetType())) {
                    if (!first) b.Append(',');
                    first = false;
                    Indent(b, pretty, depth + 1);
                    WriteString(b, f.Name);
                    b.Append(pretty ? ": " : ":");
                    WriteValue(b, f.GetValue(obj), f.FieldType, pretty, depth + 1);
                }
            }
            if (!first) Indent(b, pretty, depth);
            b.Append('}');
        }

        static void WriteValue(StringBuilder b, object value, Type type, bool pretty, int depth) {
            if (type == typeof(string)) {
                WriteString(b, (string)value ?? "");
            } else if (type == typeof(bool)) {
                b.Append((bool)value ? "true" : "false");
            } else if (type == typeof(float)) {
                b.Append(((float)value).ToString("R", CultureInfo.InvariantCulture));
            } else if (type == typeof(double)) {
                b.Append(((double)value).ToString("R", CultureInfo.InvariantCulture));
            } else if (type == typeof(char)) {
                b.Append((int)(char)value);
            } else if (type.IsEnum) {
                b.Append(Convert.ToInt64(value, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture));
            } else if (type.IsPrimitive || type == typeof(decimal)) {
                b.Append(Convert.ToString(value, CultureInfo.InvariantCulture));
            } else if (typeof(Object).IsAssignableFrom(type)) {
                Object o = value as Object;
                b.Append("{\"instanceID\":").Append(o != null ? o.GetInstanceID() : 0).Append('}');
            } else if (ElementType(type) != null) {
                Type e = ElementType(type);
                b.Append('[');
                bool first = true;
                if (value != null) {
                    foreach (object item in (IEnumerable)value) {
                        if (!first) b.Append(',');
                        first = false;
                        Indent(b, pretty, depth + 1);
                        WriteValue(b, item, e, pretty, depth + 1);
                    }
                }
                if (!first) Indent(b, pretty, depth);
                b.Append(']');
            } else {
                WriteObject(b, value ?? Activator.CreateInstance(type, true), pretty, depth);
            }
        }

        static void WriteString(StringBuilder b, string s) {
            b.Append('"');
            foreach (char c in s) {
                switch (c) {
                    case '"': b.Append("\\\""); break;
                    case '\\': b.Append("\\\\"); break;
                    case '\n': b.Append("\\n"); break;
                    case '\r': b.Append("\\r"); break;
                    case '\t': b.Append("\\t"); break;
                    case '\b': b.Append("\\b"); break;
                    case '\f': b.Append("\\f"); break;
                    default:
                        if (c < 0x20) b.Append("\\u").Append(((int)c).ToString("x4"));
                        else b.Append(c);
                        break;
                }
            }
            b.Append('"');
        }

        // Reading

        static void Fill(object target, JsonElement element) {
            if (element.ValueKind != JsonValueKind.Object) return;
            foreach (FieldInfo f in Fields(target.GetType())) {
                if (!element.TryGetProperty(f.Name, out JsonElement v)) continue;
                if (typeof(Object).IsAssignableFrom(f.FieldType)) continue;
                f.SetValue(target, Read(v, f.FieldType, f.GetValue(target)));
            }
        }

        static object Read(JsonElement v, Type type, object existing) {
            if (type == typeof(string)) return v.ValueKind == JsonValueKind.String ? v.GetString() : v.ToString();
            if (type == typeof(bool)) return v.ValueKind == JsonValueKind.True;
            if (type.IsEnum) return Enum.ToObject(type, v.ValueKind == JsonValueKind.Number ? v.GetInt64() : 0L);
            if (type == typeof(char)) return (char)(v.ValueKind == JsonValueKind.Number ? v.GetInt32() : 0);
            if (type.IsPrimitive || type == typeof(decimal)) {
                if (v.ValueKind != JsonValueKind.Number) return Activator.CreateInstance(type);
                string raw = v.GetRawText();
                if (type == typeof(float) || type == typeof(double)) {
                    return Convert.ChangeType(double.Parse(raw, CultureInfo.InvariantCulture), type, CultureInfo.InvariantCulture);
                }
                return Convert.ChangeType(decimal.Parse(raw, NumberStyles.Float, CultureInfo.InvariantCulture), type, CultureInfo.InvariantCulture);
            }
            Type e = ElementType(type);
            if (e != null) {
                List<object> items = new List<object>();
                if (v.ValueKind == JsonValueKind.Array) {
                    foreach (JsonElement item in v.EnumerateArray()) items.Add(Read(item, e, null));
                }
                if (type.IsArray) {
                    Array array = Array.CreateInstance(e, items.Count);
                    for (int i = 0; i < items.Count; i++) array.SetValue(items[i], i);
                    return array;
                }
                IList list = (IList)Activator.CreateInstance(type);
                foreach (object item in items) list.Add(item);
                return list;
            }
            if (typeof(Object).IsAssignableFrom(type)) return existing;
            object obj = existing ?? Activator.CreateInstance(type, true);
            Fill(obj, v);
            return obj;
        }
    }
}
