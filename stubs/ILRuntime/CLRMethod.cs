// Stand-in for ILRuntime (not the real library): a CLR method as the domain calls it, through its
// registered redirection on the evaluation stack, or through reflection when it has none.
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.CLR.Method
{
    public unsafe class CLRMethod
    {
        MethodBase def;
        ILRuntime.Runtime.Enviorment.AppDomain appdomain;

        public CLRMethod(MethodBase def, ILRuntime.Runtime.Enviorment.AppDomain domain)
        {
            this.def = def;
            appdomain = domain;
        }

        public MethodBase MethodBase { get { return def; } }
        public string Name { get { return def.Name; } }
        public bool IsConstructor { get { return def is ConstructorInfo; } }
        public bool HasThis { get { return !def.IsStatic && !IsConstructor; } }

        public Type ReturnType
        {
            get { return IsConstructor ? def.DeclaringType : ((MethodInfo)def).ReturnType; }
        }

        public CLRRedirectionDelegate Redirection
        {
            get
            {
                CLRRedirectionDelegate d;
                return appdomain.RedirectMap.TryGetValue(def, out d) ? d : null;
            }
        }

        /// <summary>
        /// Pushes the instance (for an instance method) and the arguments on intp's stack, calls the
        /// redirection (or the method itself), then reads the result the call left on the stack.
        /// </summary>
        public object Invoke(ILIntepreter intp, object instance, params object[] args)
        {
            if (args == null)
                args = new object[0];
            ParameterInfo[] ps = def.GetParameters();
            var mStack = intp.Stack.ManagedStack;
            int mBase = mStack.Count;
            StackObject* bottom = intp.Stack.StackBase;
            StackObject* esp = bottom;
            if (HasThis)
                esp = ILIntepreter.PushObject(esp, mStack, instance, false);
            for (int i = 0; i < args.Length; i++)
            {
                object a = args[i];
                if (a != null && i < ps.Length && !ps[i].ParameterType.IsPrimitive && !ps[i].ParameterType.IsEnum)
                    esp = ILIntepreter.PushObject(esp, mStack, a, false);
                else
                    esp = ILIntepreter.PushObject(esp, mStack, a, true);
            }

            StackObject* ret;
            CLRRedirectionDelegate redirect = Redirection;
            if (redirect != null)
            {
                ret = redirect(intp, esp, mStack, this, IsConstructor);
            }
            else
            {
                for (StackObject* p = esp - 1; p >= bottom; p--)
                    intp.Free(p);
                object[] callArgs = new object[ps.Length];
                for (int i = 0; i < ps.Length; i++)
                    callArgs[i] = ps[i].ParameterType.CheckCLRTypes(i < args.Length ? args[i] : null);
                object result = IsConstructor ? ((ConstructorInfo)def).Invoke(callArgs) : def.Invoke(instance, callArgs);
                ret = ReturnType == typeof(void) ? bottom : ILIntepreter.PushObject(bottom, mStack, result, true);
            }

            object value = null;
            if (ReturnType != typeof(void) && ret > bottom)
            {
                value = ReturnType.CheckCLRTypes(StackObject.ToObject(ret - 1, appdomain, mStack));
                intp.Free(ret - 1);
            }
            while (mStack.Count > mBase)
                mStack.RemoveAt(mStack.Count - 1);
            return value;
        }

        public override string ToString()
        {
            return def.DeclaringType + "::" + def;
        }
    }
}
