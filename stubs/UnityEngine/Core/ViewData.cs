// Part of the stand-in for Unity's asset loading (not the real engine): the view data of a prefab that is not shipped.
// A placeholder prefab loaded from Resources/<path> reads Resources/<path>.view.txt, when there is one, for the values
// only the prefab holds (a label's text, which objects a list holds, where a child sits). One line a value:
//   OBJECT COMPONENT[.MEMBER[[INDEX]] = VALUE]
// OBJECT is a path under the prefab's root ("." the root), made when missing; COMPONENT a type name, "Type[i]" the
// i-th of that type on the object (made up to i), "GameObject" the object itself. VALUE is parsed by the member's
// type: text as written (\n a new line), numbers, true/false, enum names, vectors and colours as "x,y,z", an object
// or component as a path like OBJECT; a list or array without INDEX as items separated by ";". An event delegate
// (NGUI's EventDelegate, e.g. a button's onClick) is a method name, called on the component whose member it is or,
// as a prefab's delegate does, on the window's logic (e.g. ". UIButton.onClick = OnClose").
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    static class ViewData
    {
        internal const string Extension = ".view.txt";

        internal static void Apply(GameObject prefab, string file)
        {
            if (file == null || !File.Exists(file)) return;
            int n = 0;
            foreach (var raw in File.ReadAllLines(file))
            {
                n++;
                string line = raw.Trim();
                if (line.Length == 0 || line[0] == '#') continue;
                try { ApplyLine(prefab, line); }
                catch (Exception e) { Debug.LogError(file + ":" + n + ": " + e.Message); }
            }
        }

        static void ApplyLine(GameObject root, string line)
        {
            string value = null;
            int eq = line.IndexOf(" = ", StringComparison.Ordinal);
            if (eq >= 0) { value = line.Substring(eq + 3); line = line.Substring(0, eq).TrimEnd(); }
            else if (line.EndsWith(" =", StringComparison.Ordinal)) { value = ""; line = line.Substring(0, line.Length - 2).TrimEnd(); }
            int sp = line.LastIndexOf(' ');
            if (sp < 0) throw new FormatException("expected OBJECT COMPONENT[.MEMBER = VALUE]");
            GameObject go = ObjectAt(root, line.Substring(0, sp).Trim());
            string spec = line.Substring(sp + 1), member = null;
            int dot = spec.IndexOf('.');
            if (dot >= 0) { member = spec.Substring(dot + 1); spec = spec.Substring(0, dot); }
            object target = Target(go, spec);
            if (member == null) return;
            if (value == null) throw new FormatException("no value for " + member);
            int index = -1;
            int br = member.IndexOf('[');
            if (br >= 0) { index = int.Parse(member.Substring(br + 1, member.Length - br - 2), CultureInfo.InvariantCulture); member = member.Substring(0, br); }
            Set(root, target, member, index, value);
        }

        static GameObject ObjectAt(GameObject root, string path)
        {
            return path == "." || path.Length == 0 ? root : root.transform.Find(path).gameObject;
        }

        static object Target(GameObject go, string spec)
        {
            int i = 0, br = spec.IndexOf('[');
            if (br >= 0) { i = int.Parse(spec.Substring(br + 1, spec.Length - br - 2), CultureInfo.InvariantCulture); spec = spec.Substring(0, br); }
            if (spec == "GameObject") return go;
            Type t = EngineHost.FindType(spec);
            if (t == null) throw new FormatException("no component type " + spec);
            Component[] have = go.GetComponents(t);
            while (have.Length <= i) { go.AddComponent(t); have = go.GetComponents(t); }
            return have[i];
        }

        static void Set(GameObject root, object target, string name, int index, string value)
        {
            const BindingFlags all = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            Type owner = target.GetType();
            PropertyInfo p = null;
            FieldInfo f = null;
            for (Type t = owner; t != null && p == null && f == null; t = t.BaseType)
            {
                p = t.GetProperty(name, all | BindingFlags.DeclaredOnly);
                if (p != null && !p.CanWrite) p = null;
                if (p == null) f = t.GetField(name, all | BindingFlags.DeclaredOnly);
            }
            if (p == null && f == null) throw new MissingMemberException(owner.Name, name);
            Type type = p != null ? p.PropertyType : f.FieldType;
            Func<object> get = () => p != null ? p.GetValue(target) : f.GetValue(target);
            Action<object> set = v => { if (p != null) p.SetValue(target, v); else f.SetValue(target, v); };
            Type elem = type.IsArray ? type.GetElementType()
                : type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>) ? type.GetGenericArguments()[0] : null;
            if (elem == null) { set(Parse(root, type, value, target)); return; }
            if (index < 0)
            {
                var items = new List<object>();
                foreach (var s in value.Split(';')) if (s.Trim().Length > 0) items.Add(Parse(root, elem, s.Trim(), target));
                set(Collection(type, elem, items));
                return;
            }
            var cur = new List<object>();
            if (get() is IList old) foreach (var x in old) cur.Add(x);
            while (cur.Count <= index) cur.Add(elem.IsValueType ? Activator.CreateInstance(elem) : null);
            cur[index] = Parse(root, elem, value, target);
            set(Collection(type, elem, cur));
        }

        static object Collection(Type type, Type elem, List<object> items)
        {
            IList c = type.IsArray ? Array.CreateInstance(elem, items.Count) : (IList)Activator.CreateInstance(type);
            for (int i = 0; i < items.Count; i++)
                if (type.IsArray) c[i] = items[i]; else c.Add(items[i]);
            return c;
        }

        static object Parse(GameObject root, Type type, string s, object owner)
        {
            var inv = CultureInfo.InvariantCulture;
            if (type == typeof(string)) return s.Replace("\\n", "\n");
            if (type.GetConstructor(new[] { typeof(MonoBehaviour), typeof(string) }) != null) return Activator.CreateInstance(type, owner, s);
            if (typeof(Object).IsAssignableFrom(type))
            {
                if (s.Length == 0 || s == "null") return null;
                GameObject go = ObjectAt(root, s);
                if (type == typeof(GameObject)) return go;
                if (type == typeof(Transform)) return go.transform;
                return go.GetComponent(type);
            }
            if (type.IsEnum) return Enum.Parse(type, s, true);
            if (type == typeof(bool)) return bool.Parse(s);
            if (type.IsPrimitive) return Convert.ChangeType(s, type, inv);
            var n = new List<float>();
            foreach (var x in s.Split(',')) n.Add(float.Parse(x.Trim(), inv));
            while (n.Count < 4) n.Add(type == typeof(Color) ? 1f : 0f);
            if (type == typeof(Vector2)) return new Vector2(n[0], n[1]);
            if (type == typeof(Vector3)) return new Vector3(n[0], n[1], n[2]);
            if (type == typeof(Vector4)) return new Vector4(n[0], n[1], n[2], n[3]);
            if (type == typeof(Color)) return new Color(n[0], n[1], n[2], n[3]);
            throw new FormatException("cannot read a " + type.Name);
        }
    }
}
