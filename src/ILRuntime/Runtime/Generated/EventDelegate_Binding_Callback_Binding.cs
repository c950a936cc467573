/*
 * Routes interpreted calls to the parameterless Invoke of EventDelegate.Callback onto Invoke_0,
 * which takes the delegate off the interpreter's stack, frees its slot and invokes it.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    [global::Beebyte.Obfuscator.Skip]
    class EventDelegate_Binding_Callback_Binding
    {
        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            System.Reflection.MethodBase method;
            System.Type[] args;
            System.Type type = typeof(global::EventDelegate.Callback);
            args = new System.Type[]{};
            method = type.GetMethod("Invoke", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Invoke_0);

        }
        private static unsafe ILRuntime.Runtime.Stack.StackObject* Invoke_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, ILRuntime.Other.UncheckedList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // Only the delegate is on the stack, one slot below the top. Returning that slot as
            // the new top removes it, because the void call leaves no result.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::EventDelegate.Callback instance_of_this_method = (global::EventDelegate.Callback)typeof(global::EventDelegate.Callback).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack), ILRuntime.CLR.Utils.Extensions.TypeFlags.IsDelegate);
            __intp.Free(ptr_of_this_method);

            // An exception thrown by the callback propagates out of the handler after the
            // delegate's slot has already been freed.
            instance_of_this_method.Invoke();

            return __ret;
        }



    }
}
