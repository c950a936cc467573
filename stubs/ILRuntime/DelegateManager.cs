// Stand-in for ILRuntime (not the real library): the domain's delegate registrations.
using System;
using System.Collections.Generic;

namespace ILRuntime.Runtime.Enviorment
{
    public class DelegateManager
    {
        AppDomain appdomain;
        Dictionary<Type, Func<Delegate, Delegate>> convertors = new Dictionary<Type, Func<Delegate, Delegate>>();
        HashSet<Type> methodDelegates = new HashSet<Type>();
        HashSet<Type> functionDelegates = new HashSet<Type>();

        public DelegateManager(AppDomain appdomain)
        {
            this.appdomain = appdomain;
        }

        public void RegisterDelegateConvertor<T>(Func<Delegate, Delegate> action)
        {
            convertors[typeof(T)] = action;
        }

        public void RegisterMethodDelegate() { methodDelegates.Add(typeof(Action)); }
        public void RegisterMethodDelegate<T1>() { methodDelegates.Add(typeof(Action<T1>)); }
        public void RegisterMethodDelegate<T1, T2>() { methodDelegates.Add(typeof(Action<T1, T2>)); }
        public void RegisterMethodDelegate<T1, T2, T3>() { methodDelegates.Add(typeof(Action<T1, T2, T3>)); }
        public void RegisterMethodDelegate<T1, T2, T3, T4>() { methodDelegates.Add(typeof(Action<T1, T2, T3, T4>)); }

        public void RegisterFunctionDelegate<TResult>() { functionDelegates.Add(typeof(Func<TResult>)); }
        public void RegisterFunctionDelegate<T1, TResult>() { functionDelegates.Add(typeof(Func<T1, TResult>)); }
        public void RegisterFunctionDelegate<T1, T2, TResult>() { functionDelegates.Add(typeof(Func<T1, T2, TResult>)); }
        public void RegisterFunctionDelegate<T1, T2, T3, TResult>() { functionDelegates.Add(typeof(Func<T1, T2, T3, TResult>)); }
        public void RegisterFunctionDelegate<T1, T2, T3, T4, TResult>() { functionDelegates.Add(typeof(Func<T1, T2, T3, T4, TResult>)); }
    }
}
