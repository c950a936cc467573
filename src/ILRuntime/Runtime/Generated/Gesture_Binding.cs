/*
 * Redirects interpreted reads of the Gesture.Fingers property to the native getter. Register finds
 * the parameterless get_Fingers accessor. get_Fingers_0 then pops the Gesture instance from the
 * interpreter stack and pushes the property value into the same slot.
 */
using System;
using System.Reflection;

using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Other;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    [Beebyte.Obfuscator.Skip]
    unsafe class Gesture_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance | BindingFlags.DeclaredOnly;
            MethodBase method;
            Type[] args;
            Type type = typeof(global::Gesture);
            args = new Type[]{};
            method = type.GetMethod("get_Fingers", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_Fingers_0);
        }

        static StackObject* get_Fingers_0(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);
            StackObject* ptr_of_this_method;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
                        // The instance is the only operand, held in the top slot that the result
                        // will also reuse.
                        global::Gesture instance_of_this_method = (global::Gesture)typeof(global::Gesture).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The slot is freed before the push because PushObject writes the result into that
            // same slot.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.Fingers;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

    }
}
