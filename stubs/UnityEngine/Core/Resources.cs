// Stands in for the Unity engine: UnityEngine.Resources and ScriptableObject. Assets come from what the
// host registered (Host.RegisterResource), else ScriptableObjects from <app folder>/Resources/<path>.json,
// else blank art placeholders (Sprite, AudioClip, Texture, Material) named after the path.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject { return (T)CreateInstance(typeof(T)); }
        public static ScriptableObject CreateInstance(Type type) { return (ScriptableObject)Cloner.New(type); }
    }

    public static class Resources
    {
        static readonly List<KeyValuePair<string, Object>> s_Registered = new List<KeyValuePair<string, Object>>();
        static readonly Dictionary<string, Object> s_Loaded = new Dictionary<string, Object>();

        static string Folder { get { return Path.Combine(AppContext.BaseDirectory, "Resources"); } }

        static string Clean(string path) { return (path ?? "").Replace('\\', '/').Trim('/'); }

        internal static void Register(string path, Object asset)
        {
            path = Clean(path);
            s_Registered.RemoveAll(e => e.Key == path);
            s_Registered.Add(new KeyValuePair<string, Object>(path, asset));
        }

        internal static void Reset()
        {
            s_Registered.Clear();
            s_Loaded.Clear();
        }

        public static Object Load(string path) { return Load(path, typeof(Object)); }

        public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }

        public static Object Load(string path, Type systemTypeInstance)
        {
            path = Clean(path);
            Type type = systemTypeInstance;
            foreach (KeyValuePair<string, Object> e in s_Registered)
                if (e.Key == path)
                {
                    Object r = As(e.Value, type);
                    if (r != null) return r;
                }
            // Cached copies are kept per type and path, so Load<Sprite> and Load<Texture> on one
            // path give two distinct placeholders.
            string key = type.FullName + "|" + path;
            Object cached;
            if (s_Loaded.TryGetValue(key, out cached) && cached != null) return cached;
            Object made = null;
            if (typeof(ScriptableObject).IsAssignableFrom(type) && !type.IsAbstract)
            {
                string file = Path.Combine(Folder, path + ".json");
                if (File.Exists(file)) made = JsonAssets.Read(type, file, LastPart(path));
            }
            else if (IsArt(type)) made = Placeholder(type, LastPart(path));
            if (made != null) s_Loaded[key] = made;
            return made;
        }

        public static T[] LoadAll<T>(string path) where T : Object
        {
            path = Clean(path);
            List<T> result = new List<T>();
            foreach (KeyValuePair<string, Object> e in s_Registered)
                if (path == "" || e.Key == path || e.Key.StartsWith(path + "/"))
                {
                    T r = As(e.Value, typeof(T)) as T;
                    if (r != null) result.Add(r);
                }
            // LoadAll makes no art placeholders: art comes only from registered assets under the
            // path, and an empty path matches every registration.
            if (typeof(ScriptableObject).IsAssignableFrom(typeof(T)) && !typeof(T).IsAbstract)
            {
                List<string> paths = new List<string>();
                if (File.Exists(Path.Combine(Folder, path + ".json"))) paths.Add(path);
                string dir = Path.Combine(Folder, path);
                if (Directory.Exists(dir))
                {
                    string[] files = Directory.GetFiles(dir, "*.json");
                    Array.Sort(files, StringComparer.Ordinal);
                    foreach (string f in files)
                        paths.Add((path == "" ? "" : path + "/") + Path.GetFileNameWithoutExtension(f));
                }
                foreach (string p in paths)
                {
                    T r = Load(p, typeof(T)) as T;
                    if (r != null && !result.Contains(r)) result.Add(r);
                }
            }
            return result.ToArray();
        }

        // Forgets the loaded copy: the next Load reads the asset again.
        public static void UnloadAsset(Object assetToUnload)
        {
            List<string> keys = new List<string>();
            foreach (KeyValuePair<string, Object> e in s_Loaded)
                if (ReferenceEquals(e.Value, assetToUnload)) keys.Add(e.Key);
            foreach (string k in keys) s_Loaded.Remove(k);
        }

        static Object As(Object asset, Type type)
        {
            if (asset == null) return null;
            if (type.IsInstanceOfType(asset)) return asset;
            GameObject go = asset as GameObject;
            if (go != null && typeof(Component).IsAssignableFrom(type)) return go.GetComponent(type);
            Component c = asset as Component;
            if (c != null && type == typeof(GameObject)) return c.gameObject;
            return null;
        }

        static string LastPart(string path)
        {
            int i = path.LastIndexOf('/');
            return i < 0 ? path : path.Substring(i + 1);
        }

        internal static bool IsArt(Type t)
        {
            return typeof(Sprite).IsAssignableFrom(t) || typeof(AudioClip).IsAssignableFrom(t)
                || typeof(Texture).IsAssignableFrom(t) || typeof(Material).IsAssignableFrom(t);
        }

        internal static Object Placeholder(Type t, string name)
        {
            Object o = (Object)Activator.CreateInstance(t);
            o.name = name;
            AudioClip clip = o as AudioClip;
            // Every placeholder clip reports a length of 1 second, unlike a real Unity clip, whose
            // length comes from its audio.
            if (clip != null) clip.length = 1f;
            return o;
        }
    }

    // ScriptableObject assets as JSON (the team's contract): keys are field names (public or [SerializeField]);
    // nested [Serializable] classes and structs as objects; arrays/lists as arrays; enums by name or number;
    // Object fields as a string naming the asset (art: the placeholder's name) or, for ScriptableObjects, an
    // inline object. Missing keys keep the field initialiser's value.
    internal static class JsonAssets
    {
        internal static Object Read(Type type, string file, string name)
        {
            try
            {
                JsonDocumentOptions options = new JsonDocumentOptions { AllowTrailingCommas = true, CommentHandling = JsonCommentHandling.Skip };
                using (JsonDocument doc = JsonDocument.Parse(File.ReadAllText(file), options))
                {
                    ScriptableObject so = ScriptableObject.CreateInstance(type);
                    so.name = name;
                    Fill(so, doc.RootElement, name);
                    return so;
                }
            }
            catch (Exception e)
            {
                Debug.LogError("Resources: cannot read " + file + ": " + e.Message);
                return null;
            }
        }

        static void Fill(object target, JsonElement obj, string where)
        {
            if (obj.ValueKind != JsonValueKind.Object)
            {
                Debug.LogError("Resources: " + where + " should be a JSON object");
                return;
            }
            foreach (FieldInfo f in Cloner.SerializedFields(target.GetType()))
            {
                JsonElement el;
                if (!obj.TryGetProperty(f.Name, out el)) continue;
                // A value that fails to convert is logged, and only that field keeps its initial
                // value; the other fields are still filled.
                try { f.SetValue(target, Value(el, f.FieldType, where + "." + f.Name)); }
                catch (Exception e) { Debug.LogError("Resources: " + where + "." + f.Name + ": " + e.Message); }
            }
        }

        static object Value(JsonElement el, Type t, string where)
        {
            if (el.ValueKind == JsonValueKind.Null) return t.IsValueType ? Activator.CreateInstance(t) : null;
            if (t == typeof(string)) return el.ValueKind == JsonValueKind.String ? el.GetString() : el.GetRawText();
            if (t == typeof(bool))
                return el.ValueKind == JsonValueKind.True || el.ValueKind == JsonValueKind.False ? el.GetBoolean() : el.GetDouble() != 0;
            if (t.IsEnum)
                return el.ValueKind == JsonValueKind.String ? Enum.Parse(t, el.GetString(), true) : Enum.ToObject(t, el.GetInt64());
            if (t.IsPrimitive || t == typeof(decimal))
            {
                double d = el.ValueKind == JsonValueKind.String ? double.Parse(el.GetString(), CultureInfo.InvariantCulture) : el.GetDouble();
                // Convert.ChangeType rounds halves to even, so 2.7 gives 3 and 2.5 gives 2 for an
                // int field; a value out of range throws and Fill logs it.
                return Convert.ChangeType(d, t, CultureInfo.InvariantCulture);
            }
            if (typeof(Object).IsAssignableFrom(t))
            {
                if (el.ValueKind == JsonValueKind.String) return Reference(t, el.GetString());
                if (el.ValueKind == JsonValueKind.Object && typeof(ScriptableObject).IsAssignableFrom(t) && !t.IsAbstract)
                {
                    ScriptableObject so = ScriptableObject.CreateInstance(t);
                    Fill(so, el, where);
                    return so;
                }
                // A JSON object for a non-ScriptableObject reference, or any other value kind,
                // throws here, so Fill logs it and leaves the field unchanged.
                throw new FormatException("expected an asset name");
            }
            if (t.IsArray)
            {
                Type et = t.GetElementType();
                Array arr = Array.CreateInstance(et, el.GetArrayLength());
                int i = 0;
                foreach (JsonElement item in el.EnumerateArray()) { arr.SetValue(Value(item, et, where + "[" + i + "]"), i); i++; }
                return arr;
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                Type et = t.GetGenericArguments()[0];
                IList list = (IList)Activator.CreateInstance(t);
                int i = 0;
                foreach (JsonElement item in el.EnumerateArray()) list.Add(Value(item, et, where + "[" + i++ + "]"));
                return list;
            }
            object o = Cloner.New(t);
            Fill(o, el, where);
            return o;
        }

        // An asset named in JSON: a registered or loadable one at that path, else a blank named placeholder.
        static Object Reference(Type t, string name)
        {
            // A name resolves first to a registered asset, then to a JSON file, then to an art
            // placeholder, as Resources.Load tries them.
            Object r = Resources.Load(name, t);
            if (r != null) return r;
            if (typeof(ScriptableObject).IsAssignableFrom(t) && !t.IsAbstract)
            {
                r = ScriptableObject.CreateInstance(t);
                r.name = name;
                return r;
            }
            if (!t.IsAbstract && !typeof(Component).IsAssignableFrom(t) && t != typeof(GameObject) && t.GetConstructor(Type.EmptyTypes) != null)
                return Resources.Placeholder(t, name);
            return null;
        }
    }
}
