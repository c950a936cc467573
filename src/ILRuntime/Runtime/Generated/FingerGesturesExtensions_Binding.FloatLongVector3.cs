/*
 * Lets interpreted script call the static FingerGesturesExtensions.Centimeters(float) and get its
 * float result back on the interpreter stack.
 */
using System;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Other;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    // The redirections and field slots of FingerGesturesExtensions_Binding that carry float, long or Vector3 values.
    unsafe partial class FingerGesturesExtensions_Binding
    {
        static StackObject* Centimeters_0(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // A static call has no instance slot: the single argument slot is also where the
            // result goes.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Single @valueInCM = *(float*)&ptr_of_this_method->Value;

            var result_of_this_method = global::FingerGesturesExtensions.Centimeters(@valueInCM);

            // The slot is tagged Float and its bits set to the result. Returning __ret + 1 leaves
            // exactly one value for the caller.
            __ret->ObjectType = ObjectTypes.Float;
            *(float*)&__ret->Value = result_of_this_method;
            return __ret + 1;
        }
    }
}
