/*
 * Lets interpreted code assign the three callback properties of UIDragScrollView and read or write
 * its scrollView field. Register looks up each property setter by its exact delegate parameter
 * type and redirects calls to it to a static function. That function pulls the arguments off the
 * interpreter stack, converts them to CLR objects, frees their slots and calls the real setter.
 * The scrollView field gets the same getter, setter, copy and assign functions that plain fields
 * receive. A redirection only applies to the MethodBase it was registered with, so the argument
 * types given to GetMethod must equal the declared parameter types.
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
    unsafe class UIDragScrollView_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            FieldInfo field;
            System.Type[] args;
            Type type = typeof(global::UIDragScrollView);
            // The parameter type list selects the setter by signature, so Callback<bool> must
            // match the property type exactly or GetMethod finds nothing.
            args = new Type[] { typeof(global::UIDragScrollView.Callback<bool>) };
            method = type.GetMethod("set_OnPressCall", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_OnPressCall_0);
            args = new Type[] { typeof(global::UIDragScrollView.Callback<UnityEngine.Vector2>) };
            method = type.GetMethod("set_OnDragCall", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_OnDragCall_1);
            args = new Type[] { typeof(global::UIDragScrollView.Callback<float>) };
            method = type.GetMethod("set_OnScrollCall", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_OnScrollCall_2);

            field = type.GetField("scrollView", flag);
            app.RegisterCLRFieldGetter(field, get_scrollView_0);
            app.RegisterCLRFieldSetter(field, set_scrollView_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_scrollView_0, AssignFromStack_scrollView_0);
        }


        /// <summary>
        /// On entry the instance sits at __esp-2 and the new callback at __esp-1, with __esp
        /// pointing one slot past them.
        /// </summary>
        static StackObject* set_OnPressCall_0(ILIntepreter __intp, StackObject* __esp, AutoList __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The result pointer is the lowest argument slot. With no return value, returning it
            // drops both argument slots, so the stack ends two slots lower than on entry.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            // The topmost argument, the value, is read and freed first, then the instance below
            // it.
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // IsDelegate tells CheckCLRTypes the slot holds a delegate, so the object from
            // ToObject is converted into a Callback<bool> before the cast.
            global::UIDragScrollView.Callback<System.Boolean> value = (global::UIDragScrollView.Callback<System.Boolean>)typeof(global::UIDragScrollView.Callback<System.Boolean>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack), Extensions.TypeFlags.IsDelegate);
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::UIDragScrollView instance_of_this_method = (global::UIDragScrollView)typeof(global::UIDragScrollView).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack), Extensions.TypeFlags.Default);
            __intp.Free(ptr_of_this_method);

            // The assignment goes through the CLR property setter, so whatever that setter does
            // still runs.
            instance_of_this_method.OnPressCall = value;

            return __ret;
        }

        /// <summary>
        /// Uses the same two-slot layout and argument order as set_OnPressCall_0 and differs only
        /// in the Callback&lt;Vector2&gt; delegate type.
        /// </summary>
        static StackObject* set_OnDragCall_1(ILIntepreter __intp, StackObject* __esp, AutoList __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::UIDragScrollView.Callback<UnityEngine.Vector2> value = (global::UIDragScrollView.Callback<UnityEngine.Vector2>)typeof(global::UIDragScrollView.Callback<UnityEngine.Vector2>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack), Extensions.TypeFlags.IsDelegate);
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::UIDragScrollView instance_of_this_method = (global::UIDragScrollView)typeof(global::UIDragScrollView).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack), Extensions.TypeFlags.Default);
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.OnDragCall = value;

            return __ret;
        }

        /// <summary>
        /// Same pattern for the Callback&lt;float&gt; setter: the stack drops by two slots and
        /// nothing is pushed.
        /// </summary>
        static StackObject* set_OnScrollCall_2(ILIntepreter __intp, StackObject* __esp, AutoList __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::UIDragScrollView.Callback<System.Single> value = (global::UIDragScrollView.Callback<System.Single>)typeof(global::UIDragScrollView.Callback<System.Single>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack), Extensions.TypeFlags.IsDelegate);
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::UIDragScrollView instance_of_this_method = (global::UIDragScrollView)typeof(global::UIDragScrollView).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack), Extensions.TypeFlags.Default);
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.OnScrollCall = value;

            return __ret;
        }





        static object get_scrollView_0(ref object o)
        {
            return ((global::UIDragScrollView)o).scrollView;
        }
        /// <summary>
        /// The UIScrollView reference is pushed as an object through PushObject, which returns the
        /// slot after the one it filled.
        /// </summary>
        static StackObject* CopyToStack_scrollView_0(ref object o, ILIntepreter __intp, StackObject* __ret, AutoList __mStack)
        {
            global::UIScrollView result_of_this_method = ((global::UIDragScrollView)o).scrollView;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        static void set_scrollView_0(ref object o, object v)
        {
            ((global::UIDragScrollView)o).scrollView = (global::UIScrollView)v;
        }
        static StackObject* AssignFromStack_scrollView_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, AutoList __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Default flags ask for no enum or delegate handling, so the stack object is only
            // converted and cast to UIScrollView.
            global::UIScrollView @scrollView = (global::UIScrollView)typeof(global::UIScrollView).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack), Extensions.TypeFlags.Default);
            ((global::UIDragScrollView)o).scrollView = @scrollView;
            // The slot pointer comes back unchanged, because assigning a field from the stack only
            // reads the slot.
            return ptr_of_this_method;
        }


    }
}
