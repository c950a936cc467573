/*
 * Routes interpreted writes to UnityEngine.Light's type and cullingMask properties straight to the
 * CLR setters. Register resolves each setter by name and parameter type and maps it to a stub;
 * each stub takes the value and then the target Light from the interpreter stack and assigns the
 * property.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.Runtime.Stack;

using AutoList = ILRuntime.Other.UncheckedList<object>;

namespace ILRuntime.Runtime.Generated
{
    [Beebyte.Obfuscator.Skip]
    unsafe class UnityEngine_Light_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = System.Reflection.BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            Type[] args;
            Type type = typeof(UnityEngine.Light);
            args = new Type[]{typeof(UnityEngine.LightType)};
            method = type.GetMethod("set_type", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_type_0);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("set_cullingMask", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_cullingMask_1);




        }
        static StackObject* set_type_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, AutoList __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // A setter call holds two slots, the Light at esp minus 2 and the value at esp minus
            // 1; returning esp minus 2 pops both and pushes nothing, as the setter returns void.
            StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // The enum arrives as an object in the managed list, so it is converted with the
            // value-type and enum flags and its entry freed.
            UnityEngine.LightType value = (UnityEngine.LightType)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(UnityEngine.LightType), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack), ILRuntime.CLR.Utils.Extensions.TypeFlags.IsValueType | ILRuntime.CLR.Utils.Extensions.TypeFlags.IsEnum);
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            // The instance is read after the value because it sits lower on the stack, beneath the
            // argument.
            UnityEngine.Light instance_of_this_method = (UnityEngine.Light)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(UnityEngine.Light), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack), ILRuntime.CLR.Utils.Extensions.TypeFlags.Default);
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.type = value;
            return __ret;
        }


        static StackObject* set_cullingMask_1(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, AutoList __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // cullingMask is an int held inline in the slot, so unlike the enum path there is no
            // Free call.
            System.Int32 value = ptr_of_this_method->Value;

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            UnityEngine.Light instance_of_this_method = (UnityEngine.Light)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(UnityEngine.Light), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack), ILRuntime.CLR.Utils.Extensions.TypeFlags.Default);
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.cullingMask = value;
            return __ret;
        }



    }
}
