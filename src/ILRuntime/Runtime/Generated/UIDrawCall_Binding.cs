/*
 * Redirects interpreted reads of UIDrawCall.renderQueue to a static function. That function takes
 * the instance from the interpreter stack, calls the real getter and writes the result back as an
 * integer.
 */
using System;
using System.Reflection;

using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using AutoList = ILRuntime.Other.UncheckedList<object>;

namespace ILRuntime.Runtime.Generated
{
    [Beebyte.Obfuscator.Skip]
    unsafe class UIDrawCall_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            System.Type[] args;
            Type type = typeof(global::UIDrawCall);
            args = new Type[] { };
            method = type.GetMethod("get_renderQueue", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_renderQueue_0);
        }

        /// <summary>
        /// The instance occupies the single slot at __esp-1. The result goes into that same slot
        /// after it is freed, and __ret+1 is returned, so the stack height matches entry: one
        /// argument popped, one value pushed.
        /// </summary>
        static StackObject* get_renderQueue_0(ILIntepreter __intp, StackObject* __esp, AutoList __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::UIDrawCall instance_of_this_method = (global::UIDrawCall)typeof(global::UIDrawCall).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack), Extensions.TypeFlags.Default);
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.renderQueue;

            // The result is stored directly in Value under the Integer tag rather than boxed as an
            // object.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }



    }
}
