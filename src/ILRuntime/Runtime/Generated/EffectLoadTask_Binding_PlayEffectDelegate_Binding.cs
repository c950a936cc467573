/*
 * Redirects calls from interpreted code to PlayEffectDelegate.Invoke so they run as a direct call
 * on the CLR delegate. Register finds Invoke by its exact (GameObject, object) signature and maps
 * it to Invoke_0. Invoke_0 takes the delegate and both arguments off the interpreter stack and
 * calls it.
 */
using System;

using System.Reflection;
using Beebyte.Obfuscator;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    [Beebyte.Obfuscator.Skip]
    unsafe class EffectLoadTask_Binding_PlayEffectDelegate_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            Type[] args;
            Type type = typeof(global::EffectLoadTask.PlayEffectDelegate);
            args = new Type[]{typeof(UnityEngine.GameObject), typeof(System.Object)};
            method = type.GetMethod("Invoke", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Invoke_0);
        }


        /// <summary>
        /// The delegate instance is pushed first, then its two arguments, so three slots are
        /// consumed.
        /// </summary>
        static StackObject* Invoke_0(ILIntepreter __intp, StackObject* __esp, ILRuntime.Other.UncheckedList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Because Invoke returns nothing, __ret, the delegate's slot, becomes the new stack
            // top and nothing is pushed into it.
            StackObject* __ret = ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Object arg1 = (System.Object)typeof(System.Object).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack), CLR.Utils.Extensions.TypeFlags.Default);
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            UnityEngine.GameObject arg0 = (UnityEngine.GameObject)typeof(UnityEngine.GameObject).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack), CLR.Utils.Extensions.TypeFlags.Default);
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            // The IsDelegate flag makes CheckCLRTypes produce the CLR PlayEffectDelegate that is
            // called below.
            global::EffectLoadTask.PlayEffectDelegate instance_of_this_method = (global::EffectLoadTask.PlayEffectDelegate)typeof(global::EffectLoadTask.PlayEffectDelegate).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack), CLR.Utils.Extensions.TypeFlags.IsDelegate);
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.Invoke(arg0, arg1);

            return __ret;
        }


    }
}
