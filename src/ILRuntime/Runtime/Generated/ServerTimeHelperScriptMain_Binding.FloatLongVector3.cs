/*
 * Redirects the static ServerTimeHelperScriptMain.UpdateTime call, passing its two long arguments
 * straight from the interpreter stack.
 */
using System;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Other;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    // The redirections and field slots of ServerTimeHelperScriptMain_Binding that carry float, long or Vector3 values.
    unsafe partial class ServerTimeHelperScriptMain_Binding
    {
        static StackObject* UpdateTime_0(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The method is static, so there is no instance slot: pingTime, the first parameter,
            // is at __esp - 2 and pongTime at __esp - 1. Returning __ret pops both and pushes
            // nothing.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int64 @pongTime = *(long*)&ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Int64 @pingTime = *(long*)&ptr_of_this_method->Value;

            global::ServerTimeHelperScriptMain.UpdateTime(@pingTime, @pongTime);

            return __ret;
        }
    }
}
