/*
 * Lets interpreted scripts read the size, min and max of a UnityEngine.Bounds by sending those
 * three property getters to static handlers that work directly on the interpreter's evaluation
 * stack. Register finds each getter by reflection, ties it to its handler, and adds a factory for
 * default Bounds values. Each handler reads the Bounds from the slot just below the stack pointer
 * and reads the property. It then copies the struct back to wherever that slot pointed through
 * WriteBackInstance, frees the slot, and pushes the Vector3 result into the same slot.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    [Beebyte.Obfuscator.Skip]
    unsafe class UnityEngine_Bounds_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookup to members declared on Bounds itself, and the empty
            // args arrays below select the parameterless getter of each name.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance | BindingFlags.DeclaredOnly;
            MethodBase method;
            Type[] args;
            Type type = typeof(UnityEngine.Bounds);
            args = new Type[] { };
            method = type.GetMethod("get_size", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_size_0);
            args = new Type[] { };
            method = type.GetMethod("get_min", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_min_1);
            args = new Type[] { };
            method = type.GetMethod("get_max", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_max_2);
            // Gives the runtime a way to produce a zeroed Bounds when it needs a default value of
            // this CLR value type.
            app.RegisterCLRCreateDefaultInstance(type, () => new UnityEngine.Bounds());
        }
        /// <summary>
        /// Bounds is a value type, so the handlers work on a copy; this stores that copy back at
        /// the location the stack slot refers to, so the caller's storage stays in step with the
        /// instance the getter ran on. Slot kinds not listed in the switch are left untouched.
        /// </summary>
        static void WriteBackInstance(ILRuntime.Runtime.Enviorment.AppDomain __domain, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, ILRuntime.Other.UncheckedList<object> __mStack, ref UnityEngine.Bounds instance_of_this_method)
        {
            // Follows a slot that holds a reference to another slot until it reaches the one
            // describing the real storage location.
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.GetObjectAndResolveReference(ptr_of_this_method);
            switch(ptr_of_this_method->ObjectType)
            {
                case ILRuntime.Runtime.Stack.ObjectTypes.Object:
                    {
                        __mStack[ptr_of_this_method->Value] = instance_of_this_method;
                    }
                    break;
                case ILRuntime.Runtime.Stack.ObjectTypes.FieldReference:
                    {
                        // For a field reference, Value indexes the owning object in __mStack and
                        // ValueLow is the field index inside it.
                        var ___obj = __mStack[ptr_of_this_method->Value];
                        if(___obj is ILRuntime.Runtime.Intepreter.ILTypeInstance)
                        {
                            ((ILRuntime.Runtime.Intepreter.ILTypeInstance)___obj)[ptr_of_this_method->ValueLow] = instance_of_this_method;
                        }
                        else
                        {
                            // The owner is a CLR object, so the write goes through its CLRType;
                            // ___obj is passed by ref so the setter can replace a boxed owner.
                            var t = __domain.GetType(___obj.GetType()) as ILRuntime.CLR.TypeSystem.CLRType;
                            t.SetFieldValue(ptr_of_this_method->ValueLow, ref ___obj, instance_of_this_method);
                        }
                    }
                    break;
                case ILRuntime.Runtime.Stack.ObjectTypes.StaticFieldReference:
                    {
                        // For a static field, Value is a type id resolved through the domain and
                        // ValueLow is the field index.
                        var t = __domain.GetType(ptr_of_this_method->Value);
                        if(t is ILRuntime.CLR.TypeSystem.ILType)
                        {
                            ((ILRuntime.CLR.TypeSystem.ILType)t).StaticInstance[ptr_of_this_method->ValueLow] = instance_of_this_method;
                        }
                        else
                            ((ILRuntime.CLR.TypeSystem.CLRType)t).SetStaticFieldValue(ptr_of_this_method->ValueLow, instance_of_this_method);
                    }
                    break;
                case ILRuntime.Runtime.Stack.ObjectTypes.ArrayReference:
                    {
                        // For an array element, Value indexes the Bounds array in __mStack and
                        // ValueLow is the element index.
                        var instance_of_arrayReference = __mStack[ptr_of_this_method->Value] as UnityEngine.Bounds[];
                        instance_of_arrayReference[ptr_of_this_method->ValueLow] = instance_of_this_method;
                    }
                    break;
            }
        }


        /// <summary>
        /// The getter takes only the instance, so exactly one stack slot is consumed, and the
        /// result is written back into that same slot at __esp - 1.
        /// </summary>
        static StackObject* get_size_0(ILIntepreter __intp, StackObject* __esp, ILRuntime.Other.UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            ptr_of_this_method = ILIntepreter.GetObjectAndResolveReference(ptr_of_this_method);
            // Converts the stack value to a Bounds, unboxing it from __mStack when the slot holds
            // an object.
            UnityEngine.Bounds instance_of_this_method = (UnityEngine.Bounds)typeof(UnityEngine.Bounds).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack), Extensions.TypeFlags.IsValueType);

            var result_of_this_method = instance_of_this_method.size;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            WriteBackInstance(__domain, ptr_of_this_method, __mStack, ref instance_of_this_method);

            // Releases the instance slot before the result overwrites it.
            __intp.Free(ptr_of_this_method);

            // With a Vector3 binder present, the value is written into the slot without boxing and
            // the new stack top is one past __ret. Otherwise, the Vector3 is boxed and stored in
            // __mStack through PushObject.
            if(CLRBindings.s_UnityEngine_Vector3_Binding_Binder != null)
            {
                CLRBindings.s_UnityEngine_Vector3_Binding_Binder.PushValue(ref result_of_this_method, __intp, __ret, __mStack);
                return __ret + 1;
            }
            else
                return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Same stack handling as get_size_0, but it returns the min corner of the Bounds.
        /// </summary>
        static StackObject* get_min_1(ILIntepreter __intp, StackObject* __esp, ILRuntime.Other.UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            ptr_of_this_method = ILIntepreter.GetObjectAndResolveReference(ptr_of_this_method);
            UnityEngine.Bounds instance_of_this_method = (UnityEngine.Bounds)typeof(UnityEngine.Bounds).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack), Extensions.TypeFlags.IsValueType);

            var result_of_this_method = instance_of_this_method.min;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            WriteBackInstance(__domain, ptr_of_this_method, __mStack, ref instance_of_this_method);

            __intp.Free(ptr_of_this_method);

            if(CLRBindings.s_UnityEngine_Vector3_Binding_Binder != null)
            {
                CLRBindings.s_UnityEngine_Vector3_Binding_Binder.PushValue(ref result_of_this_method, __intp, __ret, __mStack);
                return __ret + 1;
            }
            else
                return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Same stack handling as get_size_0, but it returns the max corner of the Bounds.
        /// </summary>
        static StackObject* get_max_2(ILIntepreter __intp, StackObject* __esp, ILRuntime.Other.UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            ptr_of_this_method = ILIntepreter.GetObjectAndResolveReference(ptr_of_this_method);
            UnityEngine.Bounds instance_of_this_method = (UnityEngine.Bounds)typeof(UnityEngine.Bounds).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack), Extensions.TypeFlags.IsValueType);

            var result_of_this_method = instance_of_this_method.max;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            WriteBackInstance(__domain, ptr_of_this_method, __mStack, ref instance_of_this_method);

            __intp.Free(ptr_of_this_method);

            if(CLRBindings.s_UnityEngine_Vector3_Binding_Binder != null)
            {
                CLRBindings.s_UnityEngine_Vector3_Binding_Binder.PushValue(ref result_of_this_method, __intp, __ret, __mStack);
                return __ret + 1;
            }
            else
                return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
    }
}
