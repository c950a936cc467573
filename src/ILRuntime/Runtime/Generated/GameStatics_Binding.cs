/*
 * Lets interpreted script call the host's static GameStatics.DeviceActivationMonitor(int)
 * directly. Register looks up that exact overload by reflection and hands the interpreter
 * DeviceActivationMonitor_0, which then runs in place of a reflective invocation.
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
    unsafe class GameStatics_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance | BindingFlags.DeclaredOnly;
            MethodBase method;
            Type[] args;
            Type type = typeof(global::GameStatics);
            args = new Type[]{typeof(System.Int32)};
            // Only an overload taking exactly one Int32 matches the args array.
            method = type.GetMethod("DeviceActivationMonitor", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, DeviceActivationMonitor_0);
        }



        static unsafe StackObject* DeviceActivationMonitor_0(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The single argument occupies the top slot, so returning this same pointer pops it
            // and pushes nothing back.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @Idx = (System.Int32)ptr_of_this_method->Value;


            global::GameStatics.DeviceActivationMonitor(@Idx);

            return __ret;
        }



    }
}
