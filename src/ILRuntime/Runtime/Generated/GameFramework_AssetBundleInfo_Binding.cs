/*
 * Binds members of GameFramework.AssetBundleInfo for interpreted code. Two methods go through
 * stack handlers, and the minLifeTime field gets both boxed accessors and stack-slot bindings. The
 * method handlers read the receiver and any argument from the interpreter's stack, call the real
 * member, and then either push nothing or push the result. The boxed getter and setter work on
 * plain objects, while the field binding moves the value to and from a stack slot.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    [global::Beebyte.Obfuscator.Skip]
    partial class GameFramework_AssetBundleInfo_Binding
    {
        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            System.Reflection.MethodBase method;
            System.Reflection.FieldInfo field;
            System.Type[] args;
            System.Type type = typeof(GameFramework.AssetBundleInfo);
            args = new System.Type[]{typeof(System.Int32)};
            method = type.GetMethod("ResetChildLifeTimeAfterPreload", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, ResetChildLifeTimeAfterPreload_0);

            // get_mainObject takes no parameters, so an empty type array selects the property
            // getter.
            args = new System.Type[]{};
            method = type.GetMethod("get_mainObject", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_mainObject_1);
            // minLifeTime is looked up as a field with the same flags, so it must be a public
            // field declared on this type, not a property or an inherited member.
            field = type.GetField("minLifeTime", flag);
            app.RegisterCLRFieldGetter(field, get_minLifeTime_0);
            app.RegisterCLRFieldSetter(field, set_minLifeTime_0);
            // This second registration gives the interpreter a path that reads and writes the
            // field directly through stack slots, alongside the boxed getter and setter.
            app.RegisterCLRFieldBinding(field, CopyToStack_minLifeTime_0, AssignFromStack_minLifeTime_0);

        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* ResetChildLifeTimeAfterPreload_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, ILRuntime.Other.UncheckedList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // The receiver is at __esp-2 and the int childLifeTime is above it at __esp-1.
            // Returning __ret pops both, because the method returns void.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // The int is read inline from the slot's Value field.
            int childLifeTime = ptr_of_this_method->Value;


            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            GameFramework.AssetBundleInfo instance_of_this_method = (GameFramework.AssetBundleInfo)typeof(GameFramework.AssetBundleInfo).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.ResetChildLifeTimeAfterPreload(childLifeTime);

            return __ret;
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* get_mainObject_1(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, ILRuntime.Other.UncheckedList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            GameFramework.AssetBundleInfo instance_of_this_method = (GameFramework.AssetBundleInfo)typeof(GameFramework.AssetBundleInfo).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.mainObject;

            // PushObject places mainObject in __mStack and returns the next slot, so the
            // receiver's slot is replaced by the result.
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


        /// <summary>
        /// Returns the float boxed as an object, as the getter signature requires.
        /// </summary>
        static object get_minLifeTime_0(ref object o)
        {
            return ((GameFramework.AssetBundleInfo)o).minLifeTime;
        }
        /// <summary>
        /// Unboxing with (System.Single) needs v to be exactly a boxed float; a boxed double or int
        /// throws InvalidCastException.
        /// </summary>
        static void set_minLifeTime_0(ref object o, object v)
        {
            ((GameFramework.AssetBundleInfo)o).minLifeTime = (System.Single)v;
        }


    }
}
