/*
 * Lets interpreted script code read the Phase property of a host ContinuousGesture without
 * reflection. Register ties the property's getter to get_Phase_0, and the interpreter calls
 * get_Phase_0 with its evaluation stack; it pops the receiver and pushes the property value into
 * the receiver's slot.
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
    unsafe class ContinuousGesture_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;
            MethodBase method;
            Type[] args;
            Type type = typeof(global::ContinuousGesture);
            args = new Type[]{};
            // A property getter is found by its accessor name with an empty parameter list.
            // DeclaredOnly means a Phase inherited from a base type would not match.
            method = type.GetMethod("get_Phase", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_Phase_0);


        }


        static StackObject* get_Phase_0(ILIntepreter __intp, StackObject* __esp, AutoList __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Only the receiver is on the stack, so esp minus 1 is both the input slot and the
            // slot that receives the result.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::ContinuousGesture instance_of_this_method = (global::ContinuousGesture)typeof(global::ContinuousGesture).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.Phase;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



    }
}
