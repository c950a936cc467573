/*
 * Redirects the static ResTool methods FlushResToFile() and RecordRes(string), so that interpreted
 * calls reach them through the stack-based stubs registered in Register. Each stub takes its
 * arguments from the top of the interpreter stack, calls the CLR method and returns the new stack
 * top. Neither stub writes a return value.
 */
using System;
using System.Reflection;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    [Beebyte.Obfuscator.Skip]
    unsafe class ResTool_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
            MethodBase method;
            Type[] args;
            Type type = typeof(global::ResTool);
            args = new Type[]{};
            method = type.GetMethod("FlushResToFile", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, FlushResToFile_0);
            args = new Type[]{typeof(System.String)};
            method = type.GetMethod("RecordRes", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, RecordRes_1);
        }


        static StackObject* FlushResToFile_0(ILIntepreter __intp, StackObject* __esp, ILRuntime.Other.UncheckedList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // With no arguments, the new top equals __esp, so the stack is left as it was.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);


            global::ResTool.FlushResToFile();
            return __ret;
        }

        static StackObject* RecordRes_1(ILIntepreter __intp, StackObject* __esp, ILRuntime.Other.UncheckedList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // With one argument, the returned top is that argument's slot, so the string is popped
            // and nothing is pushed in its place.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.String @name = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The slot is freed before the call, once the string has been read out of it.
            __intp.Free(ptr_of_this_method);


            global::ResTool.RecordRes(@name);
            return __ret;
        }



    }
}
