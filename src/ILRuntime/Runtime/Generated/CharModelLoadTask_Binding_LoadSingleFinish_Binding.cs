/*
 * Redirects calls to the Invoke method of the CharModelLoadTask.LoadSingleFinish delegate from
 * interpreted code. Invoke_0 reads the five arguments and the delegate itself off the interpreter
 * stack, converts the delegate to its CLR form and calls it directly.
 */
using System;
using System.Reflection;
using UnityEngine;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.CLR.Utils;
using ILRuntime.Other;
using Beebyte.Obfuscator;
namespace ILRuntime.Runtime.Generated
{
    [Beebyte.Obfuscator.SkipAttribute]
    unsafe class CharModelLoadTask_Binding_LoadSingleFinish_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance | BindingFlags.DeclaredOnly;
            MethodBase method;
            Type[] args;
            Type type = typeof(global::CharModelLoadTask.LoadSingleFinish);
            // Matches Invoke(string, GameObject, object, object, object); if the delegate's
            // signature changes, GetMethod finds no method for these types.
            args = new Type[]{typeof(System.String), typeof(UnityEngine.GameObject), typeof(System.Object), typeof(System.Object), typeof(System.Object)};
            method = type.GetMethod("Invoke", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Invoke_0);
        }


        static StackObject* Invoke_0(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Six slots are taken: the delegate instance at __esp - 6, followed by the five
            // arguments, with Param3 on top at __esp - 1.
            StackObject* __ret = ILIntepreter.Minus(__esp, 6);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Object @Param3 = (System.Object)typeof(System.Object).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Object @Param2 = (System.Object)typeof(System.Object).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            System.Object @Param1 = (System.Object)typeof(System.Object).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 4);
            UnityEngine.GameObject @parent = (UnityEngine.GameObject)typeof(UnityEngine.GameObject).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 5);
            System.String @path = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 6);
            // The delegate conversion lets a LoadSingleFinish created in interpreted code be
            // invoked as a CLR delegate.
            global::CharModelLoadTask.LoadSingleFinish instance_of_this_method = (global::CharModelLoadTask.LoadSingleFinish)typeof(global::CharModelLoadTask.LoadSingleFinish).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack), ILRuntime.CLR.Utils.Extensions.TypeFlags.IsDelegate);
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.Invoke(@path, @parent, @Param1, @Param2, @Param3);

            // Invoke returns nothing, so no result is pushed and the new top is __ret, the slot
            // the delegate occupied. For example, with __esp at 20 the stack falls back to 14.
            return __ret;
        }



    }
}
