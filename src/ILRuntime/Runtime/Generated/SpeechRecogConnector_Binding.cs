/*
 * Redirects two static members of SpeechRecogConnector for script code. initSDK(bool) reads its
 * flag straight off the stack and returns nothing. The get_Instence property getter pushes the
 * instance it returns. Neither handler has an instance slot to pop, since both members are static.
 */
using System;
using System.Reflection;

using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    [Beebyte.Obfuscator.SkipAttribute]
    unsafe class SpeechRecogConnector_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
            MethodBase method;
            Type[] args;
            Type type = typeof(global::SpeechRecogConnector);

            args = new Type[] { typeof(System.Boolean) };
            method = type.GetMethod("initSDK", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, initSDK_0);
            args = new Type[]{};
            // A property getter is found through its compiled method name get_Instence, with an
            // empty argument list.
            method = type.GetMethod("get_Instence", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_Instence_1);




        }

        static StackObject* initSDK_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, Other.UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // One argument slot, so __ret sits at esp - 1, and returning it removes the bool after
            // the void call.
            StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);


            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // A bool travels as an integer in the slot's Value. Only exactly 1 becomes true, and
            // because no managed object is referenced the slot needs no Free.
            System.Boolean @ios = ptr_of_this_method->Value == 1;

            global::SpeechRecogConnector.initSDK(@ios);

            return __ret;
        }

        static StackObject* get_Instence_1(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, Other.UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // With no arguments and no instance, Minus(__esp, 0) is the current top, so the result
            // is pushed one slot higher than before the call.
            StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = global::SpeechRecogConnector.Instence;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



    }
}
