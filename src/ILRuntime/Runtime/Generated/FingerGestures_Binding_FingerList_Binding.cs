/*
 * Lets interpreted code read a FingerGestures.FingerList by index through a native handler.
 * Register binds the get_Item(int) indexer getter to get_Item_0. That handler reads the index and
 * the list from the interpreter's stack, runs the indexer and pushes the returned element as an
 * object.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    [global::Beebyte.Obfuscator.Skip]
    class FingerGestures_Binding_FingerList_Binding
    {
        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            System.Reflection.MethodBase method;
            System.Type[] args;
            System.Type type = typeof(global::FingerGestures.FingerList);
            args = new System.Type[]{typeof(System.Int32)};
            method = type.GetMethod("get_Item", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_Item_0);

        }
        private static unsafe ILRuntime.Runtime.Stack.StackObject* get_Item_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, ILRuntime.Other.UncheckedList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // The list is at __esp-2 and the index at __esp-1. The result is written over the
            // list's slot, so two slots go in and one comes out.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // An int argument is stored inline in the slot's Value field, so it is read directly
            // and not resolved through __mStack.
            int @_index = ptr_of_this_method->Value;


            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            global::FingerGestures.FingerList instance_of_this_method = (global::FingerGestures.FingerList)typeof(global::FingerGestures.FingerList).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method[@_index];

            // PushObject stores the element in __mStack and returns the slot after __ret as the
            // new stack top.
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



    }
}
