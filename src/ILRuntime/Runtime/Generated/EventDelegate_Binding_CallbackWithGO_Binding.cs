/*
 * Lets interpreted script code call Invoke on an EventDelegate.CallbackWithGO delegate by routing
 * that call to a static handler that runs it natively. Register finds the Invoke(GameObject)
 * overload by reflection and ties it to Invoke_0 on the app domain. Invoke_0 then takes the
 * GameObject argument and the delegate off the interpreter's stack, calls the delegate and pushes
 * nothing back.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    [global::Beebyte.Obfuscator.Skip]
    class EventDelegate_Binding_CallbackWithGO_Binding
    {
        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookup to members the delegate type itself declares, and the
            // args array picks the overload that takes one GameObject.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            System.Reflection.MethodBase method;
            System.Type[] args;
            System.Type type = typeof(global::EventDelegate.CallbackWithGO);
            args = new System.Type[]{typeof(UnityEngine.GameObject)};
            method = type.GetMethod("Invoke", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Invoke_0);

        }
        private static unsafe ILRuntime.Runtime.Stack.StackObject* Invoke_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, ILRuntime.Other.UncheckedList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // The delegate sits two slots below the top, with its argument above it. Invoke
            // returns void, so making that lowest slot the new top pops both and pushes nothing.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            UnityEngine.GameObject @_oo = (UnityEngine.GameObject)typeof(UnityEngine.GameObject).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            // The IsDelegate flag lets a delegate created by interpreted code be converted to the
            // CLR delegate type before the cast.
            global::EventDelegate.CallbackWithGO instance_of_this_method = (global::EventDelegate.CallbackWithGO)typeof(global::EventDelegate.CallbackWithGO).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack), ILRuntime.CLR.Utils.Extensions.TypeFlags.IsDelegate);
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.Invoke(@_oo);

            return __ret;
        }



    }
}
