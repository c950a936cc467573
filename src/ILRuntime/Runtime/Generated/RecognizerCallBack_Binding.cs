/*
 * Exposes the GestureDelegate fields DragDel and PinchDel of RecognizerCallBack to interpreted
 * code. Register looks up each field by name and gives the AppDomain four accessors for it. Two
 * are a boxed getter and setter that take the target as an object. The other two copy the value
 * straight between the field and an interpreter stack slot. Every accessor casts its target to
 * RecognizerCallBack, so a target of another type throws InvalidCastException.
 */
using System;
using System.Reflection;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    [Beebyte.Obfuscator.Skip]
    unsafe class RecognizerCallBack_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::RecognizerCallBack);

            // DeclaredOnly means only fields declared on RecognizerCallBack itself are found, not
            // inherited ones.
            field = type.GetField("DragDel", flag);
            app.RegisterCLRFieldGetter(field, get_DragDel_0);
            app.RegisterCLRFieldSetter(field, set_DragDel_0);
            // The stack pair lets the interpreter read or write the field without passing through
            // the object getter and setter registered just above.
            app.RegisterCLRFieldBinding(field, CopyToStack_DragDel_0, AssignFromStack_DragDel_0);
            field = type.GetField("PinchDel", flag);
            app.RegisterCLRFieldGetter(field, get_PinchDel_1);
            app.RegisterCLRFieldSetter(field, set_PinchDel_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_PinchDel_1, AssignFromStack_PinchDel_1);


        }



        static object get_DragDel_0(ref object o)
        {
            return ((global::RecognizerCallBack)o).DragDel;
        }

        /// <summary>
        /// Writes the current DragDel value into the slot at __ret through PushObject, with object
        /// references kept in __mStack, and returns the stack top that PushObject gives back.
        /// </summary>
        static StackObject* CopyToStack_DragDel_0(ref object o, ILIntepreter __intp, StackObject* __ret, ILRuntime.Other.UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::RecognizerCallBack)o).DragDel;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// A null v clears the field; a v that is not a GestureDelegate throws
        /// InvalidCastException.
        /// </summary>
        static void set_DragDel_0(ref object o, object v)
        {
            ((global::RecognizerCallBack)o).DragDel = (global::RecognizerCallBack.GestureDelegate)v;
        }

        /// <summary>
        /// Reads the value from the slot at ptr_of_this_method, converts it and stores it in
        /// DragDel; it frees nothing and returns the slot pointer unchanged.
        /// </summary>
        static StackObject* AssignFromStack_DragDel_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, ILRuntime.Other.UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The IsDelegate flag lets CheckCLRTypes convert a delegate coming from interpreted
            // code into the CLR GestureDelegate type before the cast.
            global::RecognizerCallBack.GestureDelegate @DragDel = (global::RecognizerCallBack.GestureDelegate)typeof(global::RecognizerCallBack.GestureDelegate).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack), ILRuntime.CLR.Utils.Extensions.TypeFlags.IsDelegate);
            ((global::RecognizerCallBack)o).DragDel = @DragDel;
            return ptr_of_this_method;
        }

        static object get_PinchDel_1(ref object o)
        {
            return ((global::RecognizerCallBack)o).PinchDel;
        }

        static StackObject* CopyToStack_PinchDel_1(ref object o, ILIntepreter __intp, StackObject* __ret, ILRuntime.Other.UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::RecognizerCallBack)o).PinchDel;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_PinchDel_1(ref object o, object v)
        {
            ((global::RecognizerCallBack)o).PinchDel = (global::RecognizerCallBack.GestureDelegate)v;
        }

        /// <summary>
        /// Same steps as AssignFromStack_DragDel_0, applied to PinchDel.
        /// </summary>
        static StackObject* AssignFromStack_PinchDel_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, ILRuntime.Other.UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            global::RecognizerCallBack.GestureDelegate @PinchDel = (global::RecognizerCallBack.GestureDelegate)typeof(global::RecognizerCallBack.GestureDelegate).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack), ILRuntime.CLR.Utils.Extensions.TypeFlags.IsDelegate);
            ((global::RecognizerCallBack)o).PinchDel = @PinchDel;
            return ptr_of_this_method;
        }



    }
}
