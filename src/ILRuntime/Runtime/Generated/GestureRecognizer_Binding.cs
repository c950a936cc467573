/*
 * Exposes GestureRecognizer's EventMessageName (a string) and EventMessageTarget (a GameObject)
 * fields to interpreted script. Register looks up each public field and registers two access paths
 * for it. One is a pair of boxed getter and setter delegates that take and return plain objects.
 * The other is a stack binding pair that reads from or writes to interpreter stack slots directly.
 * The handlers share no state besides the target instance passed in o.
 */
using System;
using System.Reflection;

using ILRuntime.CLR.Utils;
using ILRuntime.Other;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    [Beebyte.Obfuscator.Skip]
    unsafe class GestureRecognizer_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::GestureRecognizer);
            // With these flags, only public fields declared on GestureRecognizer itself are found,
            // not inherited ones.
            field = type.GetField("EventMessageName", flag);
            app.RegisterCLRFieldGetter(field, get_EventMessageName_0);
            app.RegisterCLRFieldSetter(field, set_EventMessageName_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_EventMessageName_0, AssignFromStack_EventMessageName_0);
            field = type.GetField("EventMessageTarget", flag);
            app.RegisterCLRFieldGetter(field, get_EventMessageTarget_1);
            app.RegisterCLRFieldSetter(field, set_EventMessageTarget_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_EventMessageTarget_1, AssignFromStack_EventMessageTarget_1);
        }

        static object get_EventMessageName_0(ref object o)
        {
            return ((global::GestureRecognizer)o).EventMessageName;
        }

        /// <summary>
        /// Reads the field and pushes it onto the interpreter stack at __ret; the pointer
        /// PushObject returns is the new stack top the interpreter continues from.
        /// </summary>
        static StackObject* CopyToStack_EventMessageName_0(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::GestureRecognizer)o).EventMessageName;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// A non-null value that is not a string makes the cast throw InvalidCastException, leaving
        /// the field unchanged.
        /// </summary>
        static void set_EventMessageName_0(ref object o, object v)
        {
            ((global::GestureRecognizer)o).EventMessageName = (System.String)v;
        }

        static StackObject* AssignFromStack_EventMessageName_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject resolves the stack slot into an object, which is passed through
            // CheckCLRTypes for String before the cast.
            System.String @EventMessageName = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((global::GestureRecognizer)o).EventMessageName = EventMessageName;
            // The same slot pointer is returned, and nothing is pushed in its place.
            return ptr_of_this_method;
        }

        static object get_EventMessageTarget_1(ref object o)
        {
            return ((global::GestureRecognizer)o).EventMessageTarget;
        }

        static StackObject* CopyToStack_EventMessageTarget_1(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::GestureRecognizer)o).EventMessageTarget;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_EventMessageTarget_1(ref object o, object v)
        {
            ((global::GestureRecognizer)o).EventMessageTarget = (UnityEngine.GameObject)v;
        }

        static StackObject* AssignFromStack_EventMessageTarget_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Same conversion as for EventMessageName, here checked against GameObject.
            UnityEngine.GameObject @EventMessageTarget = (UnityEngine.GameObject)typeof(UnityEngine.GameObject).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((global::GestureRecognizer)o).EventMessageTarget = EventMessageTarget;
            return ptr_of_this_method;
        }

    }
}
