/*
 * Resolves a binding's mangled type name to a CLR type and registers reflection-based redirections
 * and field accessors for it. On first use, Resolve builds two static name tables over every type
 * it can load. It then parses the name against them, backtracking through generic arguments, array
 * ranks and nested types. Each accepted method or constructor is routed to Redirect, which pops
 * the arguments, invokes by reflection and pushes the boxed result. Fields get getter, setter and
 * stack-slot delegates that wrap their FieldInfo.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Other;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    /// <summary>
    /// Binds a whole CLR type for the bindings whose generated code is not shipped: every public method,
    /// constructor and field of the type gets a redirection or accessor that moves the values between
    /// the stack and the call by reflection. The type is named as the binding classes name it
    /// ("System_Collections_Generic_Dictionary_2_Int32_ILTypeInstance", "UnityEngine_Transform",
    /// "CharModelLoadTask_Binding_LoadSingleFinish", "System_Byte_Array").
    /// </summary>
    static unsafe class ReflectionBinding
    {
        /// <summary>
        /// Maps mangled full names, namespace included, to every type bearing that name; it stays
        /// null until the first Resolve call builds both tables.
        /// </summary>
        static Dictionary<string, List<Type>> fullNames;
        /// <summary>
        /// Holds the same types keyed without their namespace; generic arguments inside a binding
        /// name are looked up here.
        /// </summary>
        static Dictionary<string, List<Type>> shortNames;

        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app, string bindingName)
        {
            // An unknown name only logs a warning and registers nothing for it.
            Type type = Resolve(bindingName);
            if (type == null)
            {
                UnityEngine.Debug.LogWarning("ILRuntime binding: no type for " + bindingName);
                return;
            }
            // DeclaredOnly leaves inherited members to their own types. Property and event
            // accessors are ordinary methods to GetMethods, so they are redirected along with the
            // rest.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            foreach (MethodInfo m in type.GetMethods(flag))
            {
                if (CanCall(m))
                    app.RegisterCLRMethodRedirection(m, Redirect);
            }
            foreach (ConstructorInfo c in type.GetConstructors(BindingFlags.Public | BindingFlags.Instance))
            {
                if (CanCall(c))
                    app.RegisterCLRMethodRedirection(c, Redirect);
            }
            foreach (FieldInfo f in type.GetFields(flag))
            {
                // Constants have no storage to read or write, and fields of an open generic type
                // have no concrete owner to hold them.
                if (f.IsLiteral || type.ContainsGenericParameters)
                    continue;
                // A separate local per iteration gives each lambda its own field.
                FieldInfo field = f;
                app.RegisterCLRFieldGetter(field, (ref object o) => field.GetValue(o));
                if (!field.IsInitOnly)
                {
                    app.RegisterCLRFieldSetter(field, (ref object o, object v) => field.SetValue(o, field.FieldType.CheckCLRTypes(v)));
                }
                // The stack pair moves the value as an object. The getter pushes it at __ret, and
                // the setter adapts the slot's object to the field type before storing it.
                app.RegisterCLRFieldBinding(field,
                    (ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack) => ILIntepreter.PushObject(__ret, __mStack, field.GetValue(o), true),
                    (ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack) =>
                    {
                        field.SetValue(o, field.FieldType.CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __intp.AppDomain, __mStack)));
                        return ptr_of_this_method;
                    });
            }
        }

        /// <summary>
        /// Returns true when every argument and the result can travel as a boxed object. That rules
        /// out open generic parameters and any ref, out, pointer or ref-like parameter or return.
        /// Redirect writes nothing back into argument slots, so a ref or out parameter would lose
        /// its output.
        /// </summary>
        static bool CanCall(MethodBase m)
        {
            if (m.ContainsGenericParameters || m.DeclaringType.ContainsGenericParameters)
                return false;
            foreach (ParameterInfo p in m.GetParameters())
            {
                if (p.ParameterType.IsByRef || p.ParameterType.IsPointer || p.ParameterType.IsByRefLike)
                    return false;
            }
            var mi = m as MethodInfo;
            return mi == null || !(mi.ReturnType.IsByRef || mi.ReturnType.IsPointer || mi.ReturnType.IsByRefLike);
        }

        /// <summary>
        /// Arguments lie below __esp in call order (the instance first for an instance method); the
        /// result, if any, takes the place of the first of them.
        /// </summary>
        static StackObject* Redirect(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            MethodBase mb = __method.MethodBase;
            ParameterInfo[] ps = mb.GetParameters();
            bool isCtor = mb is ConstructorInfo;
            bool hasThis = !mb.IsStatic && !isCtor;
            // n counts the slots the call occupies. For an instance method with two parameters, n
            // = 3 and __ret = __esp - 3, which is the instance's slot. A constructor adds no slot
            // for an instance.
            int n = ps.Length + (hasThis ? 1 : 0);
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, n);

            object[] args = new object[ps.Length];
            // Walking down from the last parameter reads the slots from the top: with two
            // parameters, i = 1 reads __esp - 1 and i = 0 reads __esp - 2.
            for (int i = ps.Length - 1; i >= 0; i--)
            {
                ptr_of_this_method = ILIntepreter.Minus(__esp, ps.Length - i);
                // GetObjectAndResolveReference follows a slot that refers to another slot, and
                // CheckCLRTypes adapts the interpreter value to the parameter's CLR type.
                args[i] = ps[i].ParameterType.CheckCLRTypes(StackObject.ToObject(ILIntepreter.GetObjectAndResolveReference(ptr_of_this_method), __domain, __mStack));
                __intp.Free(ptr_of_this_method);
            }
            object instance = null;
            if (hasThis)
            {
                ptr_of_this_method = ILIntepreter.Minus(__esp, n);
                instance = mb.DeclaringType.CheckCLRTypes(StackObject.ToObject(ILIntepreter.GetObjectAndResolveReference(ptr_of_this_method), __domain, __mStack));
                __intp.Free(ptr_of_this_method);
            }

            object result;
            try
            {
                // A static method ignores the null instance; a constructor builds a new object,
                // boxed if its type is a value type.
                result = isCtor ? ((ConstructorInfo)mb).Invoke(args) : mb.Invoke(instance, args);
            }
            catch (TargetInvocationException e)
            {
                // Rethrowing the inner exception lets script code catch the exception the method
                // itself threw rather than the reflection wrapper.
                throw e.InnerException;
            }
            // A void call leaves __ret as the new top, popping all n slots and pushing nothing.
            if (!isCtor && ((MethodInfo)mb).ReturnType == typeof(void))
                return __ret;
            // Otherwise the result takes the first popped slot, and the returned pointer is the
            // slot above it.
            return ILIntepreter.PushObject(__ret, __mStack, result, true);
        }

        public static Type Resolve(string name)
        {
            if (fullNames == null)
                BuildNameTables();
            // Takes the first complete parse, which comes from the longest matching prefix. When
            // several types share a mangled name, the one added first wins.
            foreach (Type t in ParseType(name, fullNames))
                return t;
            return null;
        }

        static void BuildNameTables()
        {
            fullNames = new Dictionary<string, List<Type>>();
            shortNames = new Dictionary<string, List<Type>>();
            var seen = new HashSet<string>();
            // Starts from the assemblies already loaded and adds this assembly's references,
            // ignoring any that fail to load.
            var assemblies = new List<Assembly>(System.AppDomain.CurrentDomain.GetAssemblies());
            foreach (AssemblyName an in typeof(ReflectionBinding).Assembly.GetReferencedAssemblies())
            {
                try { assemblies.Add(Assembly.Load(an)); } catch (Exception) { }
            }
            // The framework's own assemblies, for the System types the game does not name itself.
            string runtimeDir = System.IO.Path.GetDirectoryName(typeof(object).Assembly.Location);
            if (!string.IsNullOrEmpty(runtimeDir))
            {
                foreach (string file in System.IO.Directory.GetFiles(runtimeDir, "System*.dll"))
                {
                    try { assemblies.Add(Assembly.Load(System.IO.Path.GetFileNameWithoutExtension(file))); } catch (Exception) { }
                }
            }
            foreach (Assembly asm in assemblies)
            {
                // An assembly can be both loaded and referenced, so its FullName keeps it from
                // being scanned twice.
                if (!seen.Add(asm.FullName))
                    continue;
                Type[] types;
                // When some types fail to load, the ones that did load are still used, and the
                // null entries are skipped below.
                try { types = asm.GetTypes(); }
                catch (ReflectionTypeLoadException e) { types = e.Types; }
                foreach (Type t in types)
                {
                    // The binding classes themselves are left out, so their names cannot compete
                    // with the types they bind.
                    if (t == null || t.Namespace == "ILRuntime.Runtime.Generated")
                        continue;
                    // Every type goes into both tables. For example, Dictionary`2 is
                    // System_Collections_Generic_Dictionary_2 in fullNames and Dictionary_2 in
                    // shortNames.
                    Add(fullNames, Mangle(t, true), t);
                    Add(shortNames, Mangle(t, false), t);
                }
            }
        }

        /// <summary>
        /// Keys map to lists because one mangled name can belong to several types, such as
        /// same-named types in different namespaces in shortNames.
        /// </summary>
        static void Add(Dictionary<string, List<Type>> map, string key, Type t)
        {
            List<Type> list;
            if (!map.TryGetValue(key, out list))
            {
                list = new List<Type>();
                map[key] = list;
            }
            list.Add(t);
        }

        static string Mangle(Type t, bool full)
        {
            string name = t.Name.Replace('`', '_');
            // A nested type takes its outer type's mangled name, then _Binding_ and its own name,
            // so only the outermost type contributes a namespace.
            if (t.IsNested)
                return Mangle(t.DeclaringType, full) + "_Binding_" + name;
            if (full && !string.IsNullOrEmpty(t.Namespace))
                return t.Namespace.Replace('.', '_') + "_" + name;
            return name;
        }

        /// <summary>Every type the whole of s can name (longest known prefix first).</summary>
        static IEnumerable<Type> ParseType(string s, Dictionary<string, List<Type>> map)
        {
            foreach (var pr in ParsePrefix(s, map))
            {
                if (pr.Value.Length == 0)
                    yield return pr.Key;
            }
        }

        /// <summary>Types named by a prefix of s, each with what is left after it.</summary>
        static IEnumerable<KeyValuePair<Type, string>> ParsePrefix(string s, Dictionary<string, List<Type>> map)
        {
            // Longer prefixes are tried first, so a name that is itself a key wins over a shorter
            // key followed by arguments or suffixes.
            for (int len = s.Length; len > 0; len--)
            {
                // A prefix must end at the end of s or just before an underscore, and that
                // underscore is dropped from rest.
                if (len < s.Length && s[len] != '_')
                    continue;
                List<Type> candidates;
                if (!map.TryGetValue(s.Substring(0, len), out candidates))
                    continue;
                // For System_Byte_Array, the prefix System_Byte matches with rest "Array", and
                // Suffixes turns that into byte[] with nothing left over.
                string rest = len < s.Length ? s.Substring(len + 1) : "";
                foreach (Type t in candidates)
                {
                    foreach (var done in Complete(t, rest))
                        yield return done;
                }
            }
        }

        /// <summary>Fills in t's generic arguments from rest, then array and nested-type suffixes.</summary>
        static IEnumerable<KeyValuePair<Type, string>> Complete(Type t, string rest)
        {
            // Arity counts only this type's own generic parameters; a nested type also carries its
            // outer type's parameters, so those are subtracted.
            int arity = t.IsGenericTypeDefinition ? t.GetGenericArguments().Length - (t.IsNested && t.DeclaringType.IsGenericTypeDefinition ? t.DeclaringType.GetGenericArguments().Length : 0) : 0;
            if (!t.IsGenericTypeDefinition)
            {
                foreach (var r in Suffixes(t, rest))
                    yield return r;
                yield break;
            }
            // For System_Collections_Generic_Dictionary_2_Int32_ILTypeInstance, the prefix gives
            // Dictionary`2 with arity 2. ParseArgs then reads Int32 and ILTypeInstance from rest,
            // making Dictionary<Int32, ILTypeInstance>.
            foreach (var args in ParseArgs(rest, arity))
            {
                Type made = null;
                // Arguments that break the definition's constraints make MakeGenericType throw;
                // that parse is dropped and the next one is tried.
                try { made = t.MakeGenericType(args.Key); } catch (ArgumentException) { }
                if (made == null)
                    continue;
                foreach (var r in Suffixes(made, args.Value))
                    yield return r;
            }
        }

        static IEnumerable<KeyValuePair<Type[], string>> ParseArgs(string rest, int count)
        {
            if (count == 0)
            {
                yield return new KeyValuePair<Type[], string>(new Type[0], rest);
                yield break;
            }
            // Each argument is a short name and may itself be generic, an array or nested, because
            // ParsePrefix completes it. Every split is tried in turn, so an ambiguous name
            // backtracks lazily.
            foreach (var first in ParsePrefix(rest, shortNames))
            {
                foreach (var others in ParseArgs(first.Value, count - 1))
                {
                    var all = new Type[count];
                    all[0] = first.Key;
                    Array.Copy(others.Key, 0, all, 1, count - 1);
                    yield return new KeyValuePair<Type[], string>(all, others.Value);
                }
            }
        }

        static IEnumerable<KeyValuePair<Type, string>> Suffixes(Type t, string rest)
        {
            // The bare type comes first, so a reading that has already used up its name is offered
            // before any suffix reading.
            yield return new KeyValuePair<Type, string>(t, rest);
            if (rest.StartsWith("Array"))
            {
                // "Array" is a one-dimensional array, "Array2" one of rank 2.
                int end = 5;
                while (end < rest.Length && char.IsDigit(rest[end]))
                    end++;
                // Digits must be followed by the end or an underscore, so a rest such as ArrayList
                // is not read as an array.
                if (end == rest.Length || rest[end] == '_')
                {
                    int rank = end > 5 ? int.Parse(rest.Substring(5, end - 5)) : 1;
                    // Rank 1 uses MakeArrayType() to get the ordinary T[], not the rank-1
                    // multidimensional type that MakeArrayType(1) returns.
                    Type array = rank == 1 ? t.MakeArrayType() : t.MakeArrayType(rank);
                    foreach (var r in Suffixes(array, end < rest.Length ? rest.Substring(end + 1) : ""))
                        yield return r;
                }
            }
            if (rest.StartsWith("Binding_"))
            {
                string nested = rest.Substring(8);
                // Nested types are listed on the definition and matched by their mangled simple
                // name, either as a whole segment or followed by an underscore.
                Type def = t.IsGenericType ? t.GetGenericTypeDefinition() : t;
                foreach (Type inner in def.GetNestedTypes(BindingFlags.Public | BindingFlags.NonPublic))
                {
                    string innerName = inner.Name.Replace('`', '_');
                    if (nested != innerName && !nested.StartsWith(innerName + "_"))
                        continue;
                    Type made = inner;
                    // A generic nested type with as many parameters as its outer type is closed
                    // with the outer type's arguments; a constraint failure skips that nested
                    // type.
                    if (inner.IsGenericTypeDefinition && t.IsGenericType && inner.GetGenericArguments().Length == t.GetGenericArguments().Length)
                    {
                        try { made = inner.MakeGenericType(t.GetGenericArguments()); } catch (ArgumentException) { continue; }
                    }
                    foreach (var r in Suffixes(made, nested.Length > innerName.Length ? nested.Substring(innerName.Length + 1) : ""))
                        yield return r;
                }
            }
        }
    }
}
