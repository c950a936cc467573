// Stand-in for ILRuntime (not the real library): the domain that keeps the CLR bindings (method
// redirections, field accessors; field bindings and value creators are taken and not kept) and the
// loaded script assembly. The IL interpreter is not rebuilt: a loaded assembly is loaded into the CLR (or found there
// when the program already runs that build), and Invoke runs a method through its registered
// redirection on the evaluation stack, else through reflection.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.Runtime.Intepreter;

namespace ILRuntime.Runtime.Enviorment
{
    public class AppDomain
    {
        Dictionary<MethodBase, CLRRedirectionDelegate> redirectMap = new Dictionary<MethodBase, CLRRedirectionDelegate>();
        Dictionary<FieldInfo, CLRFieldGetterDelegate> fieldGetterMap = new Dictionary<FieldInfo, CLRFieldGetterDelegate>();
        Dictionary<FieldInfo, CLRFieldSetterDelegate> fieldSetterMap = new Dictionary<FieldInfo, CLRFieldSetterDelegate>();
        Dictionary<string, IType> loadedTypes = new Dictionary<string, IType>();
        Dictionary<Type, IType> clrTypeMapping = new Dictionary<Type, IType>();
        Dictionary<int, IType> mapTypeToken = new Dictionary<int, IType>();
        Dictionary<MethodBase, CLRMethod> methods = new Dictionary<MethodBase, CLRMethod>();
        List<Assembly> loadedAssemblies = new List<Assembly>();
        DelegateManager dMgr;
        ILIntepreter freeIntepreter;

        public AppDomain()
        {
            dMgr = new DelegateManager();
        }

        public DelegateManager DelegateManager { get { return dMgr; } }

        /// <summary>The types of the loaded script assemblies by full name.</summary>
        public Dictionary<string, IType> LoadedTypes { get { return loadedTypes; } }

        public Dictionary<MethodBase, CLRRedirectionDelegate> RedirectMap { get { return redirectMap; } }
        public Dictionary<FieldInfo, CLRFieldGetterDelegate> FieldGetterMap { get { return fieldGetterMap; } }
        public Dictionary<FieldInfo, CLRFieldSetterDelegate> FieldSetterMap { get { return fieldSetterMap; } }

        public void RegisterCLRMethodRedirection(MethodBase mi, CLRRedirectionDelegate func)
        {
            if (mi == null)
                return;
            redirectMap[mi] = func;
        }

        public void RegisterCLRFieldGetter(FieldInfo f, CLRFieldGetterDelegate getter)
        {
            if (f == null)
                return;
            fieldGetterMap[f] = getter;
        }

        public void RegisterCLRFieldSetter(FieldInfo f, CLRFieldSetterDelegate setter)
        {
            if (f == null)
                return;
            fieldSetterMap[f] = setter;
        }

        public void RegisterCLRFieldBinding(FieldInfo f, CLRFieldBindingDelegate copyToStack, CLRFieldBindingDelegate assignFromStack)
        {
        }

        public void RegisterCLRCreateDefaultInstance(Type t, Func<object> createDefaultInstance)
        {
        }

        public void RegisterCLRCreateArrayInstance(Type t, Func<int, Array> createArray)
        {
        }

        /// <summary>Loads a script assembly (and its symbols, when given) and lists its types.</summary>
        public void LoadAssembly(Stream stream)
        {
            LoadAssembly(stream, null);
        }

        public void LoadAssembly(Stream stream, Stream symbol)
        {
            byte[] raw = ReadAll(stream);
            byte[] pdb = symbol != null ? ReadAll(symbol) : null;
            // An assembly that the program already runs (the same build) is not loaded a second time:
            // its types are listed as the program's own CLR types.
            Assembly asm = FindLoaded(raw);
            if (asm != null)
            {
                loadedAssemblies.Add(asm);
                foreach (Type t in asm.GetTypes())
                    loadedTypes[t.FullName] = GetType(t);
                return;
            }
            asm = pdb != null ? Assembly.Load(raw, pdb) : Assembly.Load(raw);
            loadedAssemblies.Add(asm);
            foreach (Type t in asm.GetTypes())
            {
                var it = new ILType(t, this);
                loadedTypes[t.FullName] = it;
                clrTypeMapping[t] = it;
                mapTypeToken[it.GetHashCode()] = it;
            }
        }

        static Assembly FindLoaded(byte[] raw)
        {
            Guid mvid;
            using (var pe = new System.Reflection.PortableExecutable.PEReader(new MemoryStream(raw)))
            {
                var md = System.Reflection.Metadata.PEReaderExtensions.GetMetadataReader(pe);
                mvid = md.GetGuid(md.GetModuleDefinition().Mvid);
            }
            foreach (Assembly asm in System.AppDomain.CurrentDomain.GetAssemblies())
            {
                if (asm.ManifestModule.ModuleVersionId == mvid)
                    return asm;
            }
            return null;
        }

        static byte[] ReadAll(Stream s)
        {
            using (var ms = new MemoryStream())
            {
                s.CopyTo(ms);
                return ms.ToArray();
            }
        }

        public IType GetType(Type t)
        {
            IType res;
            if (clrTypeMapping.TryGetValue(t, out res))
                return res;
            res = new CLRType(t, this);
            clrTypeMapping[t] = res;
            mapTypeToken[res.GetHashCode()] = res;
            return res;
        }

        /// <summary>The type a stack slot names by its hash (see IType's GetHashCode).</summary>
        public IType GetType(int hash)
        {
            IType res;
            return mapTypeToken.TryGetValue(hash, out res) ? res : null;
        }

        /// <summary>A loaded script type by full name, else a CLR type of the running program.</summary>
        public IType GetType(string fullname)
        {
            IType res;
            if (loadedTypes.TryGetValue(fullname, out res))
                return res;
            Type t = Type.GetType(fullname);
            if (t == null)
            {
                foreach (Assembly asm in System.AppDomain.CurrentDomain.GetAssemblies())
                {
                    t = asm.GetType(fullname);
                    if (t != null)
                        break;
                }
            }
            return t != null ? GetType(t) : null;
        }

        public CLRMethod GetCLRMethod(MethodBase mb)
        {
            CLRMethod m;
            if (!methods.TryGetValue(mb, out m))
            {
                m = new CLRMethod(mb, this);
                methods[mb] = m;
            }
            return m;
        }

        /// <summary>
        /// Calls type::method (the first one of that name taking p.Length arguments) with instance and
        /// p, and returns its result.
        /// </summary>
        public object Invoke(string type, string method, object instance, params object[] p)
        {
            if (p == null)
                p = new object[0];
            IType t = GetType(type);
            if (t == null)
                throw new KeyNotFoundException("Cannot find type: " + type);
            MethodInfo found = null;
            foreach (MethodInfo mi in t.ReflectionType.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static))
            {
                if (mi.Name == method && mi.GetParameters().Length == p.Length)
                {
                    found = mi;
                    break;
                }
            }
            if (found == null)
                throw new MissingMethodException(type, method);
            return Invoke(GetCLRMethod(found), instance, p);
        }

        public object Invoke(CLRMethod m, object instance, params object[] p)
        {
            ILIntepreter intp = freeIntepreter ?? new ILIntepreter(this);
            freeIntepreter = null;
            try
            {
                return m.Invoke(intp, instance, p);
            }
            finally
            {
                freeIntepreter = intp;
            }
        }
    }
}
