/*
 * Lets script code run by the ILRuntime interpreter read and write three fields of the host
 * `UIViewport` type: `topLeft` and `bottomRight`, both typed as `Transform`, and `sourceCamera`,
 * typed as `Camera`. `Register` looks up each field once through reflection and gives the app
 * domain four static delegates for it. The getter and setter pair moves the value as a plain
 * `object`. The stack pair moves it directly between the field and the interpreter's evaluation
 * stack. Every delegate casts its `ref object` argument to `UIViewport` before touching the field.
 */
using System;
using System.Reflection;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.CLR.Utils;
using ILRuntime.CLR.Method;


namespace ILRuntime.Runtime.Generated
{
    [Beebyte.Obfuscator.SkipAttribute]
    unsafe class UIViewport_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Searches public and non-public, instance and static members, so the lookup succeeds
            // whatever the field's visibility or storage.
            BindingFlags flag = BindingFlags.Public | BindingFlags.NonPublic |  BindingFlags.Instance | BindingFlags.Static;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::UIViewport);

            // The single `field` variable is overwritten for each field, so each group of three
            // registrations must come right after its own `GetField` call.
            field = type.GetField("topLeft", flag);
            app.RegisterCLRFieldGetter(field, get_topLeft_0);
            app.RegisterCLRFieldSetter(field, set_topLeft_0);
            // This pair lets the interpreter push the field's value onto its stack and store a
            // stack value into the field, without going through the boxed getter and setter.
            app.RegisterCLRFieldBinding(field, CopyToStack_topLeft_0, AssignFromStack_topLeft_0);
            field = type.GetField("bottomRight", flag);
            app.RegisterCLRFieldGetter(field, get_bottomRight_1);
            app.RegisterCLRFieldSetter(field, set_bottomRight_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_bottomRight_1, AssignFromStack_bottomRight_1);
            field = type.GetField("sourceCamera", flag);
            app.RegisterCLRFieldGetter(field, get_sourceCamera_2);
            app.RegisterCLRFieldSetter(field, set_sourceCamera_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_sourceCamera_2, AssignFromStack_sourceCamera_2);


        }



        /// <summary>
        /// A null `o` throws `NullReferenceException`, and an object of another type throws
        /// `InvalidCastException`.
        /// </summary>
        static object get_topLeft_0(ref object o)
        {
            return ((global::UIViewport)o).topLeft;
        }
        /// <summary>
        /// `PushObject` writes the value at `__ret`, using `__mStack` to hold the object reference,
        /// and returns the pointer the interpreter continues from.
        /// </summary>
        static StackObject* CopyToStack_topLeft_0(ref object o, ILIntepreter __intp, StackObject* __ret, ILRuntime.Other.UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::UIViewport)o).topLeft;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// The direct cast accepts null but throws if `v` is not a `Transform`.
        /// </summary>
        static void set_topLeft_0(ref object o, object v)
        {
            ((global::UIViewport)o).topLeft = (UnityEngine.Transform)v;
        }
        /// <summary>
        /// `ToObject` reads the slot at `ptr_of_this_method` using the domain and `__mStack`, and
        /// `CheckCLRTypes` adapts the value to `Transform` before the cast. The same pointer is
        /// returned, so this method does not move the stack position itself.
        /// </summary>
        static StackObject* AssignFromStack_topLeft_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, ILRuntime.Other.UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            UnityEngine.Transform @topLeft = (UnityEngine.Transform)typeof(UnityEngine.Transform).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::UIViewport)o).topLeft = @topLeft;
            return ptr_of_this_method;
        }
        static object get_bottomRight_1(ref object o)
        {
            return ((global::UIViewport)o).bottomRight;
        }
        /// <summary>
        /// Follows the same push path as `topLeft`, reading `bottomRight` instead.
        /// </summary>
        static StackObject* CopyToStack_bottomRight_1(ref object o, ILIntepreter __intp, StackObject* __ret, ILRuntime.Other.UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::UIViewport)o).bottomRight;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        static void set_bottomRight_1(ref object o, object v)
        {
            ((global::UIViewport)o).bottomRight = (UnityEngine.Transform)v;
        }
        /// <summary>
        /// Mirrors the `topLeft` store: the value is read from the slot, adapted to `Transform` and
        /// assigned, and the pointer is returned unchanged.
        /// </summary>
        static StackObject* AssignFromStack_bottomRight_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, ILRuntime.Other.UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            UnityEngine.Transform @bottomRight = (UnityEngine.Transform)typeof(UnityEngine.Transform).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::UIViewport)o).bottomRight = @bottomRight;
            return ptr_of_this_method;
        }
        static object get_sourceCamera_2(ref object o)
        {
            return ((global::UIViewport)o).sourceCamera;
        }
        static StackObject* CopyToStack_sourceCamera_2(ref object o, ILIntepreter __intp, StackObject* __ret, ILRuntime.Other.UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::UIViewport)o).sourceCamera;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// Here the cast target is `Camera`, so a `Transform` or any other type throws.
        /// </summary>
        static void set_sourceCamera_2(ref object o, object v)
        {
            ((global::UIViewport)o).sourceCamera = (UnityEngine.Camera)v;
        }
        /// <summary>
        /// Mirrors the other stores, but adapts the stack value to `Camera` before assigning it.
        /// </summary>
        static StackObject* AssignFromStack_sourceCamera_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, ILRuntime.Other.UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            UnityEngine.Camera @sourceCamera = (UnityEngine.Camera)typeof(UnityEngine.Camera).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::UIViewport)o).sourceCamera = @sourceCamera;
            return ptr_of_this_method;
        }
    }
}
