/*
 * Routes interpreted calls on EffectSettingManager's Instance getter and its CurrentSetting getter
 * and setter to direct CLR calls. Register resolves each accessor by its get_ or set_ method name
 * and exact parameter list and pairs it with a handler. The handlers read the receiver and the
 * value, where there are any, from the interpreter stack, call the property, and replace their
 * inputs with at most one result.
 */
using System;
using System.Linq;

using System.Reflection;
using Beebyte.Obfuscator;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    [Beebyte.Obfuscator.Skip]
    unsafe partial class EffectSettingManager_Binding
    {
        /// <summary>
        /// Property accessors are looked up as ordinary methods, so a property renamed on
        /// EffectSettingManager needs its get_ or set_ string changed here too.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            Type[] args;
            Type type = typeof(global::EffectSettingManager);

            // An empty array matches only the parameterless overload.
            args = new Type[]{};
            method = type.GetMethod("get_Instance", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_Instance_0);
            args = new Type[]{typeof(System.Single)};
            method = type.GetMethod("set_MainUIEffectAlpha", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_MainUIEffectAlpha_1);
            args = new Type[]{};
            method = type.GetMethod("get_CurrentSetting", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_CurrentSetting_2);
            // The setter is matched by its EffectMode parameter, so changing the property's type
            // means changing this array.
            args = new Type[]{typeof(global::EffectMode)};
            method = type.GetMethod("set_CurrentSetting", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_CurrentSetting_3);

        }


        /// <summary>
        /// Instance is static and takes no arguments, so Minus(__esp, 0) leaves the pointer at the
        /// current top and the result is pushed there as one new slot.
        /// </summary>
        static StackObject* get_Instance_0(ILIntepreter __intp, StackObject* __esp, ILRuntime.Other.UncheckedList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = global::EffectSettingManager.Instance;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The receiver sits at __esp - 1, and the returned setting is pushed into that same slot,
        /// replacing the instance with its CurrentSetting.
        /// </summary>
        static StackObject* get_CurrentSetting_2(ILIntepreter __intp, StackObject* __esp, ILRuntime.Other.UncheckedList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::EffectSettingManager instance_of_this_method = (global::EffectSettingManager)typeof(global::EffectSettingManager).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.CurrentSetting;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* set_CurrentSetting_3(ILIntepreter __intp, StackObject* __esp, ILRuntime.Other.UncheckedList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Two slots are consumed: the manager at __esp - 2 and the new value at __esp - 1. The
            // setter returns nothing, so __ret becomes the stack top.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The IsEnum and IsValueType flags tell CheckCLRTypes that the slot must become an
            // EffectMode enum value before it is assigned.
            global::EffectMode value = (global::EffectMode)typeof(global::EffectMode).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack), CLR.Utils.Extensions.TypeFlags.IsEnum | CLR.Utils.Extensions.TypeFlags.IsValueType);
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::EffectSettingManager instance_of_this_method = (global::EffectSettingManager)typeof(global::EffectSettingManager).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.CurrentSetting = value;

            return __ret;
        }


    }
}
