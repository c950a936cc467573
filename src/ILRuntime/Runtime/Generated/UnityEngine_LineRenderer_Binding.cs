/*
 * Routes interpreted calls to LineRenderer's positionCount setter and its SetPosition method to
 * the real Unity members. Register looks up each by exact parameter types and maps it to a stub.
 * Each stub reads its arguments from the top of the interpreter stack downward, ending with the
 * LineRenderer instance, makes the call and drops every argument slot, since neither member
 * returns a value.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.Runtime.Stack;

using AutoList = ILRuntime.Other.UncheckedList<object>;

namespace ILRuntime.Runtime.Generated
{
    [Beebyte.Obfuscator.Skip]
    unsafe class UnityEngine_LineRenderer_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = System.Reflection.BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            Type[] args;
            Type type = typeof(UnityEngine.LineRenderer);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("set_positionCount", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_positionCount_0);
            args = new Type[]{typeof(System.Int32), typeof(UnityEngine.Vector3)};
            method = type.GetMethod("SetPosition", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetPosition_1);




        }
        static StackObject* set_positionCount_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, AutoList __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The instance sits at esp minus 2 and the count at esp minus 1; returning esp minus 2
            // pops both.
            StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // The int is inline in its slot, so nothing needs freeing.
            System.Int32 value = ptr_of_this_method->Value;

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            UnityEngine.LineRenderer instance_of_this_method = (UnityEngine.LineRenderer)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(UnityEngine.LineRenderer), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack), ILRuntime.CLR.Utils.Extensions.TypeFlags.Default);
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.positionCount = value;
            return __ret;
        }


        static StackObject* SetPosition_1(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, AutoList __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Three slots are in use: the LineRenderer at esp minus 3, the index at esp minus 2
            // and the Vector3 at esp minus 1; returning esp minus 3 removes all three.
            StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            UnityEngine.Vector3 value = new UnityEngine.Vector3();
            // When a Vector3 value-type binder is registered, it parses the value from the slot
            // straight into the local struct; otherwise the boxed Vector3 is fetched from the
            // managed list, cast back and its entry freed.
            if(CLRBindings.s_UnityEngine_Vector3_Binding_Binder != null) { CLRBindings.s_UnityEngine_Vector3_Binding_Binder.ParseValue(ref value, __intp, ptr_of_this_method, __mStack, true); } else {
                value = (UnityEngine.Vector3)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(UnityEngine.Vector3), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack), ILRuntime.CLR.Utils.Extensions.TypeFlags.IsValueType);
                __intp.Free(ptr_of_this_method);
            }

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            // The index is an inline int, read without any Free.
            System.Int32 index = ptr_of_this_method->Value;

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            // The instance is read last because it lies lowest, beneath both arguments.
            UnityEngine.LineRenderer instance_of_this_method = (UnityEngine.LineRenderer)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(UnityEngine.LineRenderer), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack), ILRuntime.CLR.Utils.Extensions.TypeFlags.Default);
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.SetPosition(index, value);
            return __ret;
        }



    }
}
