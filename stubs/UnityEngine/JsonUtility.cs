// Stands in for the Unity engine: JsonUtility over the public fields (and [SerializeField] fields) of [Serializable]
// classes, handed on to LitJson. As Unity: FromJson leaves fields missing from the JSON at their defaults.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using LitJson;

namespace UnityEngine
{
    public static class JsonUtility
    {
        public static string ToJson(object obj)
        {
            if (obj == null) return "";
            var writer = new JsonWriter();
            WriteObject(writer, obj, 0);
            return writer.ToString();
        }

        public static T FromJson<T>(string json)
        {
            if (string.IsNullOrEmpty(json)) return default;
            JsonData data = JsonMapper.ToObject(json);
            if (!data.IsObject) throw new ArgumentException("JSON must represent an object type.");
            object obj = Activator.CreateInstance(typeof(T), true);
            Fill(obj, data);
            return (T)obj;
        }
        static IEnumerable<FieldInfo> Fields(Type t)
        {
            var chain = new List<Type>();
            for (; t != null && t != typeof(object) && t != typeof(Object) && t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour); t = t.BaseType)
                chain.Insert(0, t);
            foreach (Type c in chain)
                foreach (FieldInfo f in c.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (!f.IsNotSerialized && !f.IsInitOnly && (f.IsPublic || f.IsDefined(typeof(SerializeField), true)) && Serializable(f.FieldType))
                        yield return f;
        }

        static bool Serializable(Type t)
        {
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal)) return true;
            if (t.IsArray) return t.GetArrayRank() == 1 && Serializable(t.GetElementType());
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return Serializable(t.GetGenericArguments()[0]);
            if (typeof(Delegate).IsAssignableFrom(t) || t.IsInterface || t.IsAbstract) return false;
            // Every type in the UnityEngine namespace counts as serializable here, so a field that
            // holds a UnityEngine.Object is written out through that object's own fields, unlike
            // Unity, which writes such a reference as an instanceID.
            return t.IsSerializable || t.Namespace == "UnityEngine";
        }

        static void Fill(object obj, JsonData data)
        {
            foreach (FieldInfo f in Fields(obj.GetType()))
                if (data.ContainsKey(f.Name))
                    f.SetValue(obj, Read(data[f.Name], f.FieldType, f.GetValue(obj)));
        }

        static object Read(JsonData d, Type t, object current)
        {
            if (d == null) return t.IsValueType ? Activator.CreateInstance(t) : (t == typeof(string) ? "" : current);
            if (t == typeof(string)) return d.IsString ? (string)d : d.ToJson();
            if (t.IsEnum) return Enum.ToObject(t, Convert.ToInt64(Scalar(d), CultureInfo.InvariantCulture));
            if (t == typeof(bool)) return d.IsBoolean ? (bool)d : Convert.ToBoolean(Scalar(d), CultureInfo.InvariantCulture);
            if (t.IsPrimitive || t == typeof(decimal)) return Convert.ChangeType(Scalar(d), t, CultureInfo.InvariantCulture);
            if (t.IsArray)
            {
                if (!d.IsArray) return current;
                Type et = t.GetElementType();
                Array arr = Array.CreateInstance(et, d.Count);
                for (int i = 0; i < d.Count; i++) arr.SetValue(Read(d[i], et, null), i);
                return arr;
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                if (!d.IsArray) return current;
                Type et = t.GetGenericArguments()[0];
                var list = (IList)Activator.CreateInstance(t);
                for (int i = 0; i < d.Count; i++) list.Add(Read(d[i], et, null));
                return list;
            }
            if (!d.IsObject) return current;
            object o = current ?? Activator.CreateInstance(t, true);
            Fill(o, d);
            return o;
        }

        static object Scalar(JsonData d)
        {
            if (d.IsInt) return (int)d;
            if (d.IsLong) return (long)d;
            if (d.IsDouble) return (double)d;
            if (d.IsBoolean) return (bool)d ? 1 : 0;
            if (d.IsString) return (string)d;
            return 0;
        }

        static void WriteObject(JsonWriter w, object obj, int depth)
        {
            w.WriteObjectStart();
            foreach (FieldInfo f in Fields(obj.GetType()))
            {
                w.WritePropertyName(f.Name);
                WriteValue(w, f.GetValue(obj), f.FieldType, depth + 1);
            }
            w.WriteObjectEnd();
        }

        static void WriteValue(JsonWriter w, object v, Type t, int depth)
        {
            if (t == typeof(string)) { w.Write((string)v ?? ""); return; }
            if (t.IsEnum) { w.Write(Convert.ToInt32(v, CultureInfo.InvariantCulture)); return; }
            switch (v)
            {
                case bool b: w.Write(b); return;
                case int i: w.Write(i); return;
                case long l: w.Write(l); return;
                case ulong ul: w.Write(ul); return;
                // A float is widened to double before it is written, so a value such as 0.1f comes
                // out with the extra binary digits of the float, unlike Unity, which writes it as
                // 0.1.
                case float fl: w.Write((double)fl); return;
                case double db: w.Write(db); return;
                case decimal dc: w.Write(dc); return;
                case byte or sbyte or short or ushort or uint or char: w.Write(Convert.ToInt64(v, CultureInfo.InvariantCulture)); return;
            }
            if (v is IList list)
            {
                Type et = t.IsArray ? t.GetElementType() : t.GetGenericArguments()[0];
                w.WriteArrayStart();
                foreach (object item in list) WriteValue(w, item, et, depth + 1);
                w.WriteArrayEnd();
                return;
            }
            if (v == null)
            {
                if (depth > 7) { w.WriteObjectStart(); w.WriteObjectEnd(); return; }
                if (t.IsArray || (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))) { w.WriteArrayStart(); w.WriteArrayEnd(); return; }
                if (t.GetConstructor(Type.EmptyTypes) != null) v = Activator.CreateInstance(t);
                else { w.WriteObjectStart(); w.WriteObjectEnd(); return; }
            }
            WriteObject(w, v, depth);
        }
    }
}
