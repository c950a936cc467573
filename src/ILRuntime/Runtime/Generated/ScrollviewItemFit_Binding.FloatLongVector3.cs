using System;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Other;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    // The redirections and field slots of ScrollviewItemFit_Binding that carry float, long or Vector3 values.
    unsafe partial class ScrollviewItemFit_Binding
    {
        // Only bound when ScrollviewItemFit declares MoveToCenter(float); it is called through the
        // method the stack names, static or not.
        static StackObject* MoveToCenter_0(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, __method.HasThis ? 2 : 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Single @time = *(float*)&ptr_of_this_method->Value;

            object instance_of_this_method = null;
            if (__method.HasThis)
            {
                ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
                instance_of_this_method = typeof(global::ScrollviewItemFit).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
                __intp.Free(ptr_of_this_method);
            }

            var result_of_this_method = __method.MethodBase.Invoke(instance_of_this_method, new object[] { @time });
            if (__method.ReturnType == typeof(void))
                return __ret;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method, true);
        }
    }
}
