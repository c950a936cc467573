/*
 * Lets interpreted code read the Vector2 DeltaMove property of a host DragGesture. Register binds
 * the property's getter to get_DeltaMove_0, which replaces the receiver on the stack with the
 * value.
 */
using System;
using System.Reflection;

using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using AutoList = ILRuntime.Other.UncheckedList<object>;

namespace ILRuntime.Runtime.Generated
{
    [Beebyte.Obfuscator.SkipAttribute]
    unsafe class DragGesture_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;
            MethodBase method;
            Type[] args;
            Type type = typeof(global::DragGesture);
            args = new Type[]{};
            method = type.GetMethod("get_DeltaMove", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_DeltaMove_0);


        }


        static StackObject* get_DeltaMove_0(ILIntepreter __intp, StackObject* __esp, AutoList __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Only the receiver is consumed, so the result reuses its slot.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::DragGesture instance_of_this_method = (global::DragGesture)typeof(global::DragGesture).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.DeltaMove;
            // With a Vector2 binder registered, the struct is written into the slot without
            // boxing, and __ret + 1 is returned as the new stack top. Without a binder, the
            // Vector2 is boxed and pushed as an object.
            if (CLRBindings.s_UnityEngine_Vector2_Binding_Binder != null) {
                CLRBindings.s_UnityEngine_Vector2_Binding_Binder.PushValue(ref result_of_this_method, __intp, __ret, __mStack);
                return __ret + 1;
            } else
                return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



    }
}
