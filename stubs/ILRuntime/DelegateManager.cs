// Stand-in for ILRuntime (not the real library): the domain's delegate registrations. Without an
// interpreter no script delegate is converted, so the registrations are taken and not kept.
using System;

namespace ILRuntime.Runtime.Enviorment
{
    public class DelegateManager
    {
        public void RegisterDelegateConvertor<T>(Func<Delegate, Delegate> action) { }

        public void RegisterMethodDelegate() { }
        public void RegisterMethodDelegate<T1>() { }
        public void RegisterMethodDelegate<T1, T2>() { }
        public void RegisterMethodDelegate<T1, T2, T3>() { }
        public void RegisterMethodDelegate<T1, T2, T3, T4>() { }

        public void RegisterFunctionDelegate<TResult>() { }
        public void RegisterFunctionDelegate<T1, TResult>() { }
        public void RegisterFunctionDelegate<T1, T2, TResult>() { }
        public void RegisterFunctionDelegate<T1, T2, T3, TResult>() { }
        public void RegisterFunctionDelegate<T1, T2, T3, T4, TResult>() { }
    }
}
