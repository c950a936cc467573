/*
 * Lets interpreted code read a List<UnityEngine.Font>'s Count and its int indexer through direct
 * native calls instead of a reflective invoke. Register binds each accessor to a static handler.
 * Each handler reads its arguments off the interpreter stack, runs the real List member, and
 * writes the result where the receiver was.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    [global::Beebyte.Obfuscator.Skip]
    unsafe class System_Collections_Generic_List_1_Font_Binding
    {
        public unsafe static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly restricts matches to members List<Font> declares itself, which both
            // accessors are.
            BindingFlags flag = global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.DeclaredOnly;
            MethodBase method;
            Type[] args;
            Type type = typeof(System.Collections.Generic.List<global::UnityEngine.Font>);
            args = new Type[]{};
            method = type.GetMethod("get_Count", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_Count_0);

            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("get_Item", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_Item_1);
        }


        static unsafe ILRuntime.Runtime.Stack.StackObject* get_Count_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, ILRuntime.Other.UncheckedList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // The receiver is the only entry, so the count overwrites it: one slot in, one slot
            // out.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // The explicit cast throws if the converted object is not a List<Font>.
            System.Collections.Generic.List<global::UnityEngine.Font> instance_of_this_method = (System.Collections.Generic.List<global::UnityEngine.Font>)typeof(System.Collections.Generic.List<global::UnityEngine.Font>).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The receiver slot is released before the same slot is reused for the return value.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.Count;
            __ret->ObjectType = ObjectTypes.Integer;
            // The count is written inline as an Integer, so no managed object is kept for it.
            __ret->Value = result_of_this_method;
            // Returning one past the result slot leaves exactly one value on the stack for the
            // caller.
            return __ret + 1;
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* get_Item_1(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, ILRuntime.Other.UncheckedList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // Two entries are consumed, the receiver below and the index on top, so the element
            // lands where the receiver was.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // The int index is held directly in its slot, so it is read in place and its slot is
            // not freed.
            System.Int32 @index = ptr_of_this_method->Value;

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            System.Collections.Generic.List<global::UnityEngine.Font> instance_of_this_method = (System.Collections.Generic.List<global::UnityEngine.Font>)typeof(System.Collections.Generic.List<global::UnityEngine.Font>).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // An index below zero or at or above Count makes the indexer throw
            // ArgumentOutOfRangeException.
            var result_of_this_method = instance_of_this_method[@index];

            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



    }
}
