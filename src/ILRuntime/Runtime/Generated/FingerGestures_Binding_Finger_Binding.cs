/*
 * Exposes the Index property of FingerGestures.Finger to interpreted code. Register binds its
 * getter to get_Index_0, which takes the finger off the interpreter's stack, reads Index and
 * writes the int straight into the stack slot the finger occupied.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    [global::Beebyte.Obfuscator.Skip]
    class FingerGestures_Binding_Finger_Binding
    {
        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            System.Reflection.MethodBase method;
            System.Type[] args;
            System.Type type = typeof(global::FingerGestures.Finger);
            args = new System.Type[]{};
            method = type.GetMethod("get_Index", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_Index_0);

        }
        private static unsafe ILRuntime.Runtime.Stack.StackObject* get_Index_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, ILRuntime.Other.UncheckedList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // With no arguments the finger is the only input, at __esp-1, so the result slot and
            // the instance slot are the same.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::FingerGestures.Finger instance_of_this_method = (global::FingerGestures.Finger)typeof(global::FingerGestures.Finger).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.Index;

            // Tagging the slot Integer and returning __ret + 1 leaves the stack depth unchanged.
            // For a finger whose Index is 3, the slot that held the finger now holds Integer 3,
            // and the top stays where it was.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }



    }
}
