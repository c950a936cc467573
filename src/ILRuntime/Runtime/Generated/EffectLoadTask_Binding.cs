/*
 * Lets interpreted script code read, write and construct EffectLoadTask objects through direct
 * stack handlers instead of reflection. Register looks up seven public fields and one
 * ten-parameter constructor on the host type. For each field it gives the runtime AppDomain a
 * boxed getter and setter, plus a CopyToStack/AssignFromStack pair that moves the value straight
 * between the object and an interpreter stack slot. The constructor gets a redirection to Ctor_0.
 * Register must run on the AppDomain before script code uses these members. The handlers keep no
 * state of their own; each casts the incoming object to EffectLoadTask and works only on that
 * instance.
 */
using System;

using System.Reflection;
using Beebyte.Obfuscator;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    [Beebyte.Obfuscator.Skip]
    unsafe class EffectLoadTask_Binding
    {
        /// <summary>
        /// Wires each member to its handlers by name or signature, so the strings and type arrays
        /// below must stay in step with the declarations on EffectLoadTask.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits lookups to members declared on EffectLoadTask itself, not
            // inherited ones; Instance, Static and Public together admit any public member of
            // either kind.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::EffectLoadTask);

            // Fields are found by their exact declared name, so renaming a field on EffectLoadTask
            // means changing the matching string here.
            field = type.GetField("m_Param", flag);
            app.RegisterCLRFieldGetter(field, get_m_Param_0);
            app.RegisterCLRFieldSetter(field, set_m_Param_0);
            // This pair is the fast path: the interpreter copies the field value to or from a
            // stack slot without boxing it through the getter and setter registered just above.
            app.RegisterCLRFieldBinding(field, CopyToStack_m_Param_0, AssignFromStack_m_Param_0);
            field = type.GetField("m_ParentObj", flag);
            app.RegisterCLRFieldGetter(field, get_m_ParentObj_1);
            app.RegisterCLRFieldSetter(field, set_m_ParentObj_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_ParentObj_1, AssignFromStack_m_ParentObj_1);
            field = type.GetField("m_Data_param", flag);
            app.RegisterCLRFieldGetter(field, get_m_Data_param_2);
            app.RegisterCLRFieldSetter(field, set_m_Data_param_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_Data_param_2, AssignFromStack_m_Data_param_2);
            field = type.GetField("m_EffectKey", flag);
            app.RegisterCLRFieldGetter(field, get_m_EffectKey_3);
            app.RegisterCLRFieldSetter(field, set_m_EffectKey_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_EffectKey_3, AssignFromStack_m_EffectKey_3);
            field = type.GetField("m_delPlayEffect", flag);
            app.RegisterCLRFieldGetter(field, get_m_delPlayEffect_4);
            app.RegisterCLRFieldSetter(field, set_m_delPlayEffect_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_delPlayEffect_4, AssignFromStack_m_delPlayEffect_4);
            field = type.GetField("m_DelayTime", flag);
            app.RegisterCLRFieldGetter(field, get_m_DelayTime_5);
            app.RegisterCLRFieldSetter(field, set_m_DelayTime_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_DelayTime_5, AssignFromStack_m_DelayTime_5);
            field = type.GetField("m_DeleteTime", flag);
            app.RegisterCLRFieldGetter(field, get_m_DeleteTime_6);
            app.RegisterCLRFieldSetter(field, set_m_DeleteTime_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_DeleteTime_6, AssignFromStack_m_DeleteTime_6);


            // The order here must match both the constructor's parameter order and the order in
            // which Ctor_0 reads stack slots; swapping two entries of the same type would still
            // resolve but would pass values to the wrong parameters.
            args = new Type[]{typeof(System.String), typeof(UnityEngine.GameObject), typeof(System.Int32), typeof(global::EffectLoadTask.PlayEffectDelegate), typeof(System.Object), typeof(System.Int32), typeof(System.Int32), typeof(global::EffectLoadTask.OnEffectLoad), typeof(UnityEngine.GameObject), typeof(System.Object)};
            // With a null binder and null modifiers, GetConstructor picks only the public instance
            // constructor whose parameter types match this array exactly.
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }

        /// <summary>
        /// Returns the field as object for the boxed access path; integer fields handled by the
        /// matching getters come back as boxed ints.
        /// </summary>
        static object get_m_Param_0(ref object o)
        {
            return ((global::EffectLoadTask)o).m_Param;
        }
        /// <summary>
        /// Pushes the field value onto the interpreter stack at __ret and returns the slot after
        /// the one it used.
        /// </summary>
        static StackObject* CopyToStack_m_Param_0(ref object o, ILIntepreter __intp, StackObject* __ret, ILRuntime.Other.UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::EffectLoadTask)o).m_Param;
            var ___obj = result_of_this_method;
            // A cross-binding adaptor wraps an object created by interpreted code, so the wrapped
            // ILInstance is pushed instead and script code gets back its own object rather than
            // the CLR wrapper.
            if (___obj is CrossBindingAdaptorType)
            {    
                return ILIntepreter.PushObject(__ret, __mStack, ((CrossBindingAdaptorType)___obj).ILInstance, true);
            }
            // The trailing true is passed only for the two object-typed fields; GameObject and
            // delegate fields call PushObject without it.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method, true);
        }
        /// <summary>
        /// Any value is accepted because the field's type is object; the cast cannot fail.
        /// </summary>
        static void set_m_Param_0(ref object o, object v)
        {
            ((global::EffectLoadTask)o).m_Param = (System.Object)v;
        }
        /// <summary>
        /// Reads the value in the slot at ptr_of_this_method, converts it to the field's CLR type
        /// with CheckCLRTypes, stores it, and returns the same pointer.
        /// </summary>
        static StackObject* AssignFromStack_m_Param_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, ILRuntime.Other.UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Object @Param = (System.Object)typeof(System.Object).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((global::EffectLoadTask)o).m_Param = Param;
            return ptr_of_this_method;
        }
        static object get_m_ParentObj_1(ref object o)
        {
            return ((global::EffectLoadTask)o).m_ParentObj;
        }
        /// <summary>
        /// Unlike the object-typed fields, a GameObject is pushed as is, with no adaptor
        /// unwrapping.
        /// </summary>
        static StackObject* CopyToStack_m_ParentObj_1(ref object o, ILIntepreter __intp, StackObject* __ret, ILRuntime.Other.UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::EffectLoadTask)o).m_ParentObj;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        static void set_m_ParentObj_1(ref object o, object v)
        {
            ((global::EffectLoadTask)o).m_ParentObj = (UnityEngine.GameObject)v;
        }
        static StackObject* AssignFromStack_m_ParentObj_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, ILRuntime.Other.UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            UnityEngine.GameObject @ParentObj = (UnityEngine.GameObject)typeof(UnityEngine.GameObject).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((global::EffectLoadTask)o).m_ParentObj = ParentObj;
            return ptr_of_this_method;
        }
        static object get_m_Data_param_2(ref object o)
        {
            return ((global::EffectLoadTask)o).m_Data_param;
        }
        static StackObject* CopyToStack_m_Data_param_2(ref object o, ILIntepreter __intp, StackObject* __ret, ILRuntime.Other.UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::EffectLoadTask)o).m_Data_param;
            var ___obj = result_of_this_method;
            if (___obj is CrossBindingAdaptorType)
            {    
                return ILIntepreter.PushObject(__ret, __mStack, ((CrossBindingAdaptorType)___obj).ILInstance, true);
            }
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method, true);
        }
        static void set_m_Data_param_2(ref object o, object v)
        {
            ((global::EffectLoadTask)o).m_Data_param = (System.Object)v;
        }
        static StackObject* AssignFromStack_m_Data_param_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, ILRuntime.Other.UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Object @Data_param = (System.Object)typeof(System.Object).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((global::EffectLoadTask)o).m_Data_param = Data_param;
            return ptr_of_this_method;
        }
        static object get_m_EffectKey_3(ref object o)
        {
            return ((global::EffectLoadTask)o).m_EffectKey;
        }
        static StackObject* CopyToStack_m_EffectKey_3(ref object o, ILIntepreter __intp, StackObject* __ret, ILRuntime.Other.UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::EffectLoadTask)o).m_EffectKey;
            // Integers live inline in the slot: ObjectType marks it as Integer and Value holds the
            // number. If m_EffectKey is 42, the slot becomes {Integer, 42}, and __ret + 1 is
            // returned as the next free slot.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// (System.Int32)v is an unboxing cast, so v must be a boxed int exactly; a boxed long or
        /// short throws InvalidCastException here.
        /// </summary>
        static void set_m_EffectKey_3(ref object o, object v)
        {
            ((global::EffectLoadTask)o).m_EffectKey = (System.Int32)v;
        }
        static StackObject* AssignFromStack_m_EffectKey_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, ILRuntime.Other.UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Reads the int straight from the slot's Value, matching how CopyToStack writes
            // integers, so no object conversion is involved.
            System.Int32 @EffectKey = (int)ptr_of_this_method->Value;

            ((global::EffectLoadTask)o).m_EffectKey = EffectKey;
            return ptr_of_this_method;
        }
        static object get_m_delPlayEffect_4(ref object o)
        {
            return ((global::EffectLoadTask)o).m_delPlayEffect;
        }
        static StackObject* CopyToStack_m_delPlayEffect_4(ref object o, ILIntepreter __intp, StackObject* __ret, ILRuntime.Other.UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::EffectLoadTask)o).m_delPlayEffect;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        static void set_m_delPlayEffect_4(ref object o, object v)
        {
            ((global::EffectLoadTask)o).m_delPlayEffect = (global::EffectLoadTask.PlayEffectDelegate)v;
        }
        static StackObject* AssignFromStack_m_delPlayEffect_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, ILRuntime.Other.UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The IsDelegate flag tells CheckCLRTypes that the target is a delegate type, so the
            // stack value is converted into a PlayEffectDelegate before assignment.
            global::EffectLoadTask.PlayEffectDelegate @delPlayEffect = (global::EffectLoadTask.PlayEffectDelegate)typeof(global::EffectLoadTask.PlayEffectDelegate).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack), CLR.Utils.Extensions.TypeFlags.IsDelegate);

            ((global::EffectLoadTask)o).m_delPlayEffect = delPlayEffect;
            return ptr_of_this_method;
        }
        /// <summary>
        /// The three int fields below follow the same inline Integer slot handling as m_EffectKey.
        /// </summary>
        static object get_m_DelayTime_5(ref object o)
        {
            return ((global::EffectLoadTask)o).m_DelayTime;
        }
        static StackObject* CopyToStack_m_DelayTime_5(ref object o, ILIntepreter __intp, StackObject* __ret, ILRuntime.Other.UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::EffectLoadTask)o).m_DelayTime;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_m_DelayTime_5(ref object o, object v)
        {
            ((global::EffectLoadTask)o).m_DelayTime = (System.Int32)v;
        }
        static StackObject* AssignFromStack_m_DelayTime_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, ILRuntime.Other.UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @DelayTime = (int)ptr_of_this_method->Value;

            ((global::EffectLoadTask)o).m_DelayTime = DelayTime;
            return ptr_of_this_method;
        }
        static object get_m_DeleteTime_6(ref object o)
        {
            return ((global::EffectLoadTask)o).m_DeleteTime;
        }
        static StackObject* CopyToStack_m_DeleteTime_6(ref object o, ILIntepreter __intp, StackObject* __ret, ILRuntime.Other.UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::EffectLoadTask)o).m_DeleteTime;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_m_DeleteTime_6(ref object o, object v)
        {
            ((global::EffectLoadTask)o).m_DeleteTime = (System.Int32)v;
        }
        static StackObject* AssignFromStack_m_DeleteTime_6(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, ILRuntime.Other.UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @DeleteTime = (int)ptr_of_this_method->Value;

            ((global::EffectLoadTask)o).m_DeleteTime = DeleteTime;
            return ptr_of_this_method;
        }


        /// <summary>
        /// Arguments are pushed left to right, so the last constructor parameter sits on top of the
        /// stack at __esp - 1 and the first, _Param, sits deepest at __esp - 10. The slots are read
        /// from the top down, then the constructor is called with the values in declared order.
        /// </summary>
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, ILRuntime.Other.UncheckedList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The result goes into the slot that held the first argument, so the ten argument
            // slots collapse into the single new object.
            StackObject* __ret = ILIntepreter.Minus(__esp, 10);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // Each object-typed argument is converted to its CLR parameter type and its slot is
            // then released with Free before the next slot is read.
            System.Object OnEffectLoad_param = (System.Object)typeof(System.Object).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack), CLR.Utils.Extensions.TypeFlags.Default);
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            UnityEngine.GameObject m_ParentObjOnLoad = (UnityEngine.GameObject)typeof(UnityEngine.GameObject).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack), CLR.Utils.Extensions.TypeFlags.Default);
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            global::EffectLoadTask.OnEffectLoad tmp_onLoadCallback = (global::EffectLoadTask.OnEffectLoad)typeof(global::EffectLoadTask.OnEffectLoad).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack), CLR.Utils.Extensions.TypeFlags.IsDelegate);
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 4);
            // Integer arguments are read inline from Value, the same way CopyToStack writes them,
            // and no Free call follows.
            System.Int32 _DeleteTime = ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 5);
            System.Int32 _DelayTime = ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 6);
            System.Object _Data_param = (System.Object)typeof(System.Object).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack), CLR.Utils.Extensions.TypeFlags.Default);
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 7);
            // Delegate-typed arguments use the IsDelegate flag, as
            // AssignFromStack_m_delPlayEffect_4 does, so the value arrives as a CLR
            // PlayEffectDelegate.
            global::EffectLoadTask.PlayEffectDelegate _delPlayEffect = (global::EffectLoadTask.PlayEffectDelegate)typeof(global::EffectLoadTask.PlayEffectDelegate).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack), CLR.Utils.Extensions.TypeFlags.IsDelegate);
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 8);
            System.Int32 _EffectKey = ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 9);
            UnityEngine.GameObject _ParentObj = (UnityEngine.GameObject)typeof(UnityEngine.GameObject).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack), CLR.Utils.Extensions.TypeFlags.Default);
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 10);
            // The deepest slot holds the string passed as the first constructor argument.
            System.String _Param = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack), CLR.Utils.Extensions.TypeFlags.Default);
            __intp.Free(ptr_of_this_method);


            // The values are passed in the same order as the args array in Register. For example,
            // _EffectKey comes from __esp - 8, the third parameter, and _DelayTime comes from
            // __esp - 5, the sixth.
            var result_of_this_method = new global::EffectLoadTask(_Param, _ParentObj, _EffectKey, _delPlayEffect, _Data_param, _DelayTime, _DeleteTime, tmp_onLoadCallback, m_ParentObjOnLoad, OnEffectLoad_param);

            // Pushes the new object at __ret and returns the slot after it, which becomes the new
            // stack top.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


    }
}
