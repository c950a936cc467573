/*
 * Lets interpreted script call SetNextProgress(float) on a host ClipSlider. The float comes from
 * the top slot and the instance from the slot below, and the return pops both.
 */
using System;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Other;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    // The redirections and field slots of ClipSlider_Binding that carry float, long or Vector3 values.
    unsafe partial class ClipSlider_Binding
    {
        static StackObject* SetNextProgress_0(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The float arrives as raw bits in the integer Value and is reinterpreted.
            System.Single @percent = *(float*)&ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::ClipSlider instance_of_this_method = (global::ClipSlider)typeof(global::ClipSlider).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Free clears the instance slot; the local variable still holds the object for the
            // call.
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.SetNextProgress(@percent);

            return __ret;
        }
    }
}
