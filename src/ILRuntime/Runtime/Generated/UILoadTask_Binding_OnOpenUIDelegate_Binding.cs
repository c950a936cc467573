/*
 * Redirects calls to UILoadTask.OnOpenUIDelegate.Invoke(bool, object[]) made by interpreted code
 * straight to the CLR delegate. Invoke_0 reads the argument array, the bool and the delegate
 * instance from the interpreter stack, frees the object slots, calls the delegate and leaves
 * nothing on the stack.
 */
using System;
using System.Reflection;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.CLR.Utils;
using ILRuntime.Other;


namespace ILRuntime.Runtime.Generated
{
    [Beebyte.Obfuscator.Skip]
    unsafe class UILoadTask_Binding_OnOpenUIDelegate_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;

            Type[] args;
            Type type = typeof(global::UILoadTask.OnOpenUIDelegate);
            // Only the Invoke overload with this exact parameter list is redirected.
            args = new Type[]{typeof(System.Boolean), typeof(System.Object[])};
            method = type.GetMethod("Invoke", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Invoke_0);
        }


        unsafe static StackObject* Invoke_0(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The instance sits below its two arguments, so __ret = __esp - 3. Because Invoke
            // returns void, returning this address drops all three slots and pushes nothing.
            StackObject* __ret = ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Object[] list = (System.Object[])typeof(System.Object[]).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            // The bool is kept in the slot's integer Value, so only 1 counts as true and any other
            // number is false. This slot is not passed to Free, unlike the two object slots.
            System.Boolean result = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            global::UILoadTask.OnOpenUIDelegate instance_of_this_method = (global::UILoadTask.OnOpenUIDelegate)typeof(global::UILoadTask.OnOpenUIDelegate).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack), ILRuntime.CLR.Utils.Extensions.TypeFlags.IsDelegate);
            __intp.Free(ptr_of_this_method);


            // A null delegate in the instance slot makes this call throw NullReferenceException.
            instance_of_this_method.Invoke(result, list);

            return __ret;
        }



    }
}
