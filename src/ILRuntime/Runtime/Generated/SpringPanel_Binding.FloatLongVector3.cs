/*
 * Lets interpreted code call SpringPanel.Begin on the native side. Begin_0 reads its three
 * arguments off the interpreter stack, last argument first, and frees each slot it unpacks. It
 * then calls Begin and writes the returned object back into the slot the first argument used.
 */
using System;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Other;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    // The redirections and field slots of SpringPanel_Binding that carry float, long or Vector3 values.
    unsafe partial class SpringPanel_Binding
    {
        static StackObject* Begin_0(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The result goes three slots below __esp, where the GameObject argument sat, so all
            // three arguments are popped when the call returns.
            StackObject* __ret = ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // strength is the last parameter, so it sits right under __esp, and its float bits are
            // read straight from the slot's Value.
            System.Single @strength = *(float*)&ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            UnityEngine.Vector3 @pos = new UnityEngine.Vector3();
            // When a Vector3 binder is registered it parses the value in place; otherwise the
            // value is boxed through ToObject, converted, and the slot freed.
            if (CLRBindings.s_UnityEngine_Vector3_Binding_Binder != null) {
                CLRBindings.s_UnityEngine_Vector3_Binding_Binder.ParseValue(ref @pos, __intp, ptr_of_this_method, __mStack, true);
            } else {
                @pos = (UnityEngine.Vector3)typeof(UnityEngine.Vector3).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack), Extensions.TypeFlags.IsValueType);
                __intp.Free(ptr_of_this_method);
            }

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            UnityEngine.GameObject @go = (UnityEngine.GameObject)typeof(UnityEngine.GameObject).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::SpringPanel.Begin(@go, @pos, @strength);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
    }
}
