/*
 * Redirects two interpreted calls on a MyTimer instance straight to the CLR object, reading their
 * long arguments in place from the interpreter stack. Each method reads its arguments from the
 * slots below __esp, where the last argument is nearest __esp and the instance is deepest. It then
 * makes the call and leaves any result in the instance's slot.
 */
using System;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Other;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    // The redirections and field slots of MyTimer_Binding that carry float, long or Vector3 values.
    unsafe partial class MyTimer_Binding
    {
        /// <summary>
        /// There are three slots: the instance at __esp - 3, time at __esp - 2 and loopTime at
        /// __esp - 1. BeginTimer has no result, so returning __ret unchanged pops all three and
        /// pushes nothing.
        /// </summary>
        static StackObject* BeginTimer_1(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The cast reads eight bytes starting at Value, so the long lives inline in the slot;
            // only the instance slot is freed.
            System.Int64 @loopTime = *(long*)&ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Int64 @time = *(long*)&ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            global::MyTimer instance_of_this_method = (global::MyTimer)typeof(global::MyTimer).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.BeginTimer(@time, @loopTime);

            return __ret;
        }

        static StackObject* CountingTimer_2(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int64 @time = *(long*)&ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::MyTimer instance_of_this_method = (global::MyTimer)typeof(global::MyTimer).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.CountingTimer(@time);

            // The bool goes back as an Integer slot holding 1 or 0, and __ret + 1 leaves that one
            // slot in place of the two popped.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }
    }
}
