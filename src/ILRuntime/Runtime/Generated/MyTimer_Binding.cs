/*
 * Redirects interpreter calls on MyTimer to direct CLR calls. Register looks up each target by its
 * exact parameter types and maps it to a handler. IsSetTimer_0 takes its instance from the stack
 * and returns a bool, and Ctor_0 creates a new MyTimer and pushes it.
 */
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Other;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    [Beebyte.Obfuscator.Skip]
    internal unsafe partial class MyTimer_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            System.Type[] args;
            System.Type type = typeof(global::MyTimer);

            args = new System.Type[] { };
            method = type.GetMethod("IsSetTimer", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, IsSetTimer_0);

            // Lookup succeeds only for exact signatures: BeginTimer with (long, long) and
            // CountingTimer with (long).
            args = new System.Type[] { typeof(long), typeof(long) };
            method = type.GetMethod("BeginTimer", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, BeginTimer_1);

            args = new System.Type[] { typeof(long) };
            method = type.GetMethod("CountingTimer", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, CountingTimer_2);

            args = new System.Type[] { };
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }

        private static StackObject* IsSetTimer_0(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The only stack input is the instance at __esp - 1, and the bool result overwrites
            // that same slot.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::MyTimer instance = (global::MyTimer)Extensions.CheckCLRTypes(typeof(global::MyTimer), StackObject.ToObject(ptr_of_this_method, domain, __mStack), Extensions.TypeFlags.Default);
            // The slot is freed after its object has been read and before the call, so __ret can
            // be reused for the result.
            __intp.Free(ptr_of_this_method);

            bool result = instance.IsSetTimer();

            // The bool is stored as an Integer 1 or 0, and __ret + 1 leaves exactly one value on
            // the stack.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result ? 1 : 0;
            return __ret + 1;
        }

        private static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            // The constructor takes no arguments, so the new object is pushed at __esp itself.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);
            global::MyTimer result = new global::MyTimer();
            return ILIntepreter.PushObject(__ret, __mStack, result, false);
        }
    }
}
