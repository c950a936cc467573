/*
 * Redirects script calls to the static, parameterless LogToFile.DelAll to a direct CLR call
 * instead of a reflective invoke.
 */
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.Other;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    [Beebyte.Obfuscator.Skip]
    internal unsafe class LogToFile_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            System.Type[] args;
            System.Type type = typeof(global::LogToFile);

            // The empty type array selects the overload that takes no arguments.
            args = new System.Type[] { };
            method = type.GetMethod("DelAll", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, DelAll_0);
        }

        private static StackObject* DelAll_0(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            // With no arguments and no instance, nothing is taken off the stack, so the return
            // slot is __esp itself; returning it unchanged leaves no value pushed for this void
            // call.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);
            global::LogToFile.DelAll();
            return __ret;
        }
    }
}
