/*
 * Lets interpreted script code read the host type UnityInvoke's static Instance property and get
 * or set its four delegate fields through direct calls instead of reflection. Register looks up
 * each member by name and hands the app domain the handlers for it: a redirection for the property
 * getter, and for each field a boxed getter and setter plus a pair that works on the interpreter's
 * evaluation stack. The stack handlers read and write StackObject slots together with __mStack,
 * the list that holds the managed objects those slots refer to. Register has to run before script
 * code touches these members for the handlers to be used.
 */
using System;
using System.Reflection;

using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Other;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    [Beebyte.Obfuscator.Skip]
    unsafe class UnityInvoke_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookup to members declared on UnityInvoke itself, so
            // inherited members are not matched.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::UnityInvoke);

            // An empty argument array selects the parameterless overload; get_Instance is the
            // compiler name for the static Instance property's getter.
            args = new Type[]{};
            method = type.GetMethod("get_Instance", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_Instance_0);

            // Each field gets four handlers; the numeric suffix (_0 to _3) keeps the handler names
            // of the four fields distinct.
            field = type.GetField("ActOnApplicationQuit", flag);
            app.RegisterCLRFieldGetter(field, get_ActOnApplicationQuit_0);
            app.RegisterCLRFieldSetter(field, set_ActOnApplicationQuit_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_ActOnApplicationQuit_0, AssignFromStack_ActOnApplicationQuit_0);
            field = type.GetField("ActOnApplicationPause", flag);
            app.RegisterCLRFieldGetter(field, get_ActOnApplicationPause_1);
            app.RegisterCLRFieldSetter(field, set_ActOnApplicationPause_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_ActOnApplicationPause_1, AssignFromStack_ActOnApplicationPause_1);
            field = type.GetField("ActUpdate", flag);
            app.RegisterCLRFieldGetter(field, get_ActUpdate_2);
            app.RegisterCLRFieldSetter(field, set_ActUpdate_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_ActUpdate_2, AssignFromStack_ActUpdate_2);
            field = type.GetField("ActLateUpdate", flag);
            app.RegisterCLRFieldGetter(field, get_ActLateUpdate_3);
            app.RegisterCLRFieldSetter(field, set_ActLateUpdate_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_ActLateUpdate_3, AssignFromStack_ActLateUpdate_3);


        }


        /// <summary>
        /// The property is static and takes no arguments, so Minus(__esp, 0) leaves the return slot
        /// at the current stack top; the result is pushed there and the returned pointer is the new
        /// top.
        /// </summary>
        static StackObject* get_Instance_0(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = global::UnityInvoke.Instance;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method, false);
        }

        /// <summary>
        /// o is the owning instance; the cast throws InvalidCastException if it is not a
        /// UnityInvoke.
        /// </summary>
        static object get_ActOnApplicationQuit_0(ref object o)
        {
            return ((global::UnityInvoke)o).ActOnApplicationQuit;
        }

        /// <summary>
        /// Writes the field value into the slot at __ret and returns the stack pointer after the
        /// push, so the caller can continue from there.
        /// </summary>
        static StackObject* CopyToStack_ActOnApplicationQuit_0(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::UnityInvoke)o).ActOnApplicationQuit;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method, false);
        }

        /// <summary>
        /// A null value stays null through the cast, clearing the field; any other non-Action value
        /// makes the cast throw.
        /// </summary>
        static void set_ActOnApplicationQuit_0(ref object o, object v)
        {
            ((global::UnityInvoke)o).ActOnApplicationQuit = (System.Action)v;
        }

        /// <summary>
        /// ptr_of_this_method points at the value to store; because nothing is pushed or popped
        /// here, the same pointer is returned.
        /// </summary>
        static StackObject* AssignFromStack_ActOnApplicationQuit_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // CheckCLRTypes with the IsDelegate flag converts the stack value into a
            // System.Action, which may be a script-side delegate, before the cast.
            System.Action @ActOnApplicationQuit = (System.Action)typeof(System.Action).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack), ILRuntime.CLR.Utils.Extensions.TypeFlags.IsDelegate);
            ((global::UnityInvoke)o).ActOnApplicationQuit = @ActOnApplicationQuit;
            return ptr_of_this_method;
        }

        static object get_ActOnApplicationPause_1(ref object o)
        {
            return ((global::UnityInvoke)o).ActOnApplicationPause;
        }

        static StackObject* CopyToStack_ActOnApplicationPause_1(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::UnityInvoke)o).ActOnApplicationPause;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method, false);
        }

        /// <summary>
        /// This field holds Action&lt;bool&gt;, so the cast differs from the other three fields,
        /// which all hold plain Action.
        /// </summary>
        static void set_ActOnApplicationPause_1(ref object o, object v)
        {
            ((global::UnityInvoke)o).ActOnApplicationPause = (System.Action<System.Boolean>)v;
        }

        /// <summary>
        /// Same flow as the quit handler, but the value is converted to Action&lt;bool&gt; so the
        /// callback can receive the bool argument.
        /// </summary>
        static StackObject* AssignFromStack_ActOnApplicationPause_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Action<System.Boolean> @ActOnApplicationPause = (System.Action<System.Boolean>)typeof(System.Action<System.Boolean>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack), ILRuntime.CLR.Utils.Extensions.TypeFlags.IsDelegate);
            ((global::UnityInvoke)o).ActOnApplicationPause = @ActOnApplicationPause;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the stored delegate as object, which may be null if nothing has been assigned.
        /// </summary>
        static object get_ActUpdate_2(ref object o)
        {
            return ((global::UnityInvoke)o).ActUpdate;
        }

        /// <summary>
        /// Pushes the delegate for use by script code, following the same pattern as the other
        /// CopyToStack handlers.
        /// </summary>
        static StackObject* CopyToStack_ActUpdate_2(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::UnityInvoke)o).ActUpdate;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method, false);
        }

        static void set_ActUpdate_2(ref object o, object v)
        {
            ((global::UnityInvoke)o).ActUpdate = (System.Action)v;
        }

        /// <summary>
        /// Converts and stores the delegate taken from the stack slot; the stack pointer is
        /// returned unchanged.
        /// </summary>
        static StackObject* AssignFromStack_ActUpdate_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Action @ActUpdate = (System.Action)typeof(System.Action).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack), ILRuntime.CLR.Utils.Extensions.TypeFlags.IsDelegate);
            ((global::UnityInvoke)o).ActUpdate = @ActUpdate;
            return ptr_of_this_method;
        }

        static object get_ActLateUpdate_3(ref object o)
        {
            return ((global::UnityInvoke)o).ActLateUpdate;
        }

        /// <summary>
        /// Pushes the late-update delegate at __ret and returns the slot after it.
        /// </summary>
        static StackObject* CopyToStack_ActLateUpdate_3(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::UnityInvoke)o).ActLateUpdate;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method, false);
        }

        static void set_ActLateUpdate_3(ref object o, object v)
        {
            ((global::UnityInvoke)o).ActLateUpdate = (System.Action)v;
        }

        /// <summary>
        /// This is the last field binding; it mirrors the update handler but writes ActLateUpdate.
        /// </summary>
        static StackObject* AssignFromStack_ActLateUpdate_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Action @ActLateUpdate = (System.Action)typeof(System.Action).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack), ILRuntime.CLR.Utils.Extensions.TypeFlags.IsDelegate);
            ((global::UnityInvoke)o).ActLateUpdate = @ActLateUpdate;
            return ptr_of_this_method;
        }


    }
}
