/*
 * Lets interpreted code call the static DownloadHelper.GetCDNWWW. It takes a path, a completion
 * callback that receives a UnityWebRequest, and two flags. Register binds this four-parameter
 * overload to GetCDNWWW_0. That method pops the arguments in reverse order, calls the host method,
 * and pushes the result where the path argument was.
 */
using System;
using System.Reflection;

using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using AutoList = ILRuntime.Other.UncheckedList<object>;

namespace ILRuntime.Runtime.Generated
{
    [Beebyte.Obfuscator.SkipAttribute]
    unsafe class DownloadHelper_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;
            MethodBase method;
            Type[] args;
            Type type = typeof(global::DownloadHelper);
            args = new Type[]{typeof(System.String), typeof(System.Action<UnityEngine.Networking.UnityWebRequest>), typeof(System.Boolean), typeof(System.Boolean)};
            method = type.GetMethod("GetCDNWWW", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetCDNWWW_0);


        }


        static StackObject* GetCDNWWW_0(ILIntepreter __intp, StackObject* __esp, AutoList __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The method is static, with four arguments and no receiver. The result therefore
            // overwrites the first argument's slot, esp minus 4.
            StackObject* __ret = ILIntepreter.Minus(__esp, 4);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // Both bools are read inline from the slot's Value, so their slots are not freed. Only
            // exactly 1 counts as true.
            System.Boolean @doNotDelete = ptr_of_this_method->Value == 1;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Boolean @compareVer = ptr_of_this_method->Value == 1;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            // The IsDelegate flag tells CheckCLRTypes to treat the stack object as a delegate when
            // converting it to Action<UnityWebRequest>.
            System.Action<UnityEngine.Networking.UnityWebRequest> @onCompleted = (System.Action<UnityEngine.Networking.UnityWebRequest>)typeof(System.Action<UnityEngine.Networking.UnityWebRequest>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack), ILRuntime.CLR.Utils.Extensions.TypeFlags.IsDelegate);
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 4);
            System.String @path = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::DownloadHelper.GetCDNWWW(@path, @onCompleted, @compareVer, @doNotDelete);
            object obj_result_of_this_method = result_of_this_method;
            // If the host result is an adaptor wrapping an interpreted object, the wrapped
            // ILInstance is pushed instead. Script code then gets its own instance back, not the
            // host-side wrapper.
            if (obj_result_of_this_method is CrossBindingAdaptorType)
            {    
                return ILIntepreter.PushObject(__ret, __mStack, ((CrossBindingAdaptorType)obj_result_of_this_method).ILInstance);
            }
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



    }
}
