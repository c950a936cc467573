/*
 * Exposes UnityEngine.LayerMask's static name/layer lookups and its two implicit int conversions
 * to interpreted script code. Register finds each CLR member by reflection and maps it to a static
 * stub, so the interpreter runs the stub in place of a reflective call. Each stub reads its
 * arguments from the interpreter's evaluation stack, calls the real Unity member, and writes the
 * result into the slot the first argument occupied. WriteBackInstance copies a LayerMask value to
 * whatever location a stack slot refers to, since the struct is otherwise held by value.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Linq;
using ILRuntime.Runtime.Stack;

using AutoList = ILRuntime.Other.UncheckedList<object>;

namespace ILRuntime.Runtime.Generated
{
    [Beebyte.Obfuscator.Skip]
    unsafe class UnityEngine_LayerMask_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits lookups to members LayerMask itself declares, so inherited
            // object methods never match.
            BindingFlags flag = System.Reflection.BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            Type type = typeof(UnityEngine.LayerMask);
            // Generic methods are dropped here so the op_Implicit searches below compare only
            // concrete signatures.
            System.Reflection.MethodInfo[] methods = type.GetMethods(flag).Where(t => !t.IsGenericMethod).ToArray();
            Type[] args;
            MethodBase method;

            args = new Type[]{typeof(System.String)};
            method = type.GetMethod("NameToLayer", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, NameToLayer_0);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("LayerToName", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, LayerToName_1);
            args = new Type[]{typeof(UnityEngine.LayerMask)};
            // Both conversion operators share the name op_Implicit, so the filter also checks
            // return type and parameters; Single throws if the filter matches none or more than
            // one, so registration fails instead of binding the wrong overload.
            method = methods.Where(t => t.Name.Equals("op_Implicit") && t.ReturnType == typeof(System.Int32) && ILRuntime.CLR.Utils.Extensions.CheckMethodParams(t, args)).Single();
            app.RegisterCLRMethodRedirection(method, op_Implicit_2);
            args = new Type[]{typeof(System.Int32)};
            method = methods.Where(t => t.Name.Equals("op_Implicit") && t.ReturnType == typeof(UnityEngine.LayerMask) && ILRuntime.CLR.Utils.Extensions.CheckMethodParams(t, args)).Single();
            app.RegisterCLRMethodRedirection(method, op_Implicit_3);


            // Lets the interpreter produce a zeroed LayerMask when script code needs a default
            // value, without reflective construction.
            app.RegisterCLRCreateDefaultInstance(type, () => new UnityEngine.LayerMask());
        }

        /// <summary>
        /// Resolves the slot to its final target, then stores the value according to what that
        /// target is; a slot of any other ObjectType is left unchanged.
        /// </summary>
        static void WriteBackInstance(ILRuntime.Runtime.Enviorment.AppDomain __domain, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, AutoList __mStack, ref UnityEngine.LayerMask instance_of_this_method)
        {
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.GetObjectAndResolveReference(ptr_of_this_method);
            switch(ptr_of_this_method->ObjectType)
            {
                case ObjectTypes.Object:
                    {
                        // Value is an index into the managed object list, so the boxed struct
                        // stored there is replaced.
                        __mStack[ptr_of_this_method->Value] = instance_of_this_method;
                    }
                    break;
                case ObjectTypes.FieldReference:
                    {
                        // Value indexes the owning object and ValueLow the field; interpreted
                        // instances are indexed directly, while CLR objects are updated through
                        // their CLRType's field setter.
                        var ___obj = __mStack[ptr_of_this_method->Value];
                        if(___obj is ILRuntime.Runtime.Intepreter.ILTypeInstance)
                        {
                            ((ILRuntime.Runtime.Intepreter.ILTypeInstance)___obj)[ptr_of_this_method->ValueLow] = instance_of_this_method;
                        }
                        else
                        {
                            var ___type = __domain.GetType(___obj.GetType()) as CLR.TypeSystem.CLRType;
                            ___type.SetFieldValue(ptr_of_this_method->ValueLow, ref ___obj, instance_of_this_method);
                        }
                    }
                    break;
                case ObjectTypes.StaticFieldReference:
                    {
                        // Here Value identifies a type rather than a managed-list entry, and it is
                        // resolved through the domain.
                        var ___type = __domain.GetType(ptr_of_this_method->Value);
                        if(___type is ILRuntime.CLR.TypeSystem.ILType)
                        {
                            ((ILRuntime.CLR.TypeSystem.ILType)___type).StaticInstance[ptr_of_this_method->ValueLow] = instance_of_this_method;
                        }
                        else
                        {
                            ((ILRuntime.CLR.TypeSystem.CLRType)___type).SetStaticFieldValue(ptr_of_this_method->ValueLow, instance_of_this_method);
                        }
                    }
                    break;
                case ObjectTypes.ArrayReference:
                    {
                        // Value locates the array in the managed list and ValueLow is the element
                        // index.
                        var instance_of_arrayReference = __mStack[ptr_of_this_method->Value] as UnityEngine.LayerMask[];
                        instance_of_arrayReference[ptr_of_this_method->ValueLow] = instance_of_this_method;
                    }
                    break;
            }
        }


        static StackObject* NameToLayer_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, AutoList __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // One argument is on the stack, so the result overwrites that argument's slot at esp
            // minus 1.
            StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // A string lives in the managed object list, so it is fetched through ToObject; Free
            // then releases that entry before the int result is written into the same slot.
            System.String @layerName = (System.String)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(System.String), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack), ILRuntime.CLR.Utils.Extensions.TypeFlags.Default);
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = UnityEngine.LayerMask.NameToLayer(@layerName);

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            // Returning one past the result slot leaves exactly the int on the stack.
            return __ret + 1;
        }


        static StackObject* LayerToName_1(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, AutoList __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // An int argument sits inline in the slot's Value, so it is read directly and no Free
            // is needed.
            System.Int32 @layer = ptr_of_this_method->Value;

            var result_of_this_method = UnityEngine.LayerMask.LayerToName(@layer);

            // The string result is an object, so PushObject stores it in the managed list and
            // returns the new stack top.
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


        static StackObject* op_Implicit_2(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, AutoList __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // The struct argument arrives boxed in the managed list, so it is fetched as an
            // object, checked as a value type, cast back to LayerMask and its entry freed.
            UnityEngine.LayerMask mask = (UnityEngine.LayerMask)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(UnityEngine.LayerMask), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack), ILRuntime.CLR.Utils.Extensions.TypeFlags.IsValueType);
            __intp.Free(ptr_of_this_method);

            // Applies LayerMask's own conversion to int, yielding its raw mask value.
            var result_of_this_method = (System.Int32)mask;

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static StackObject* op_Implicit_3(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, AutoList __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // The int arrives inline in the slot, so there is no managed-list entry to free.
            System.Int32 mask = ptr_of_this_method->Value;

            var result_of_this_method = (UnityEngine.LayerMask)mask;

            // The LayerMask result is a struct, so it is pushed as a boxed object instead of an
            // inline integer.
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



    }
}
