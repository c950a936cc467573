/*
 * Lets interpreted ILRuntime code read and write the fields of CharModelLoadTask and call its
 * seven-argument constructor through direct delegates instead of reflection. Register looks up
 * each field by name and gives the AppDomain four accessors for it. Two are a boxed getter and
 * setter that trade in object, and two are a stack pair that copies the value onto, or assigns it
 * from, an interpreter StackObject slot. The constructor is redirected to Ctor_0, which takes its
 * arguments off that same stack. _actExecute is static, so its accessors ignore the instance
 * argument, while the other six fields cast it to CharModelLoadTask.
 */
using System;
using System.Reflection;
using UnityEngine;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.CLR.Utils;
using ILRuntime.Other;
using Beebyte.Obfuscator;
namespace ILRuntime.Runtime.Generated
{
    [Beebyte.Obfuscator.SkipAttribute]
    unsafe class CharModelLoadTask_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Public plus DeclaredOnly means only public members declared on CharModelLoadTask
            // itself are matched, so GetField would not find an inherited or non-public field.
            // Static and Instance are both set so that the one static field and the instance
            // fields are found with the same flags.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance | BindingFlags.DeclaredOnly;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::CharModelLoadTask);
            field = type.GetField("_actExecute", flag);
            app.RegisterCLRFieldGetter(field, get__actExecute_0);
            app.RegisterCLRFieldSetter(field, set__actExecute_0);
            // The copy/assign pair lets the interpreter move the value straight between its
            // evaluation stack and the field, whereas the getter and setter pass it boxed as
            // object.
            app.RegisterCLRFieldBinding(field, CopyToStack__actExecute_0, AssignFromStack__actExecute_0);
            field = type.GetField("m_eModelType", flag);
            app.RegisterCLRFieldGetter(field, get_m_eModelType_1);
            app.RegisterCLRFieldSetter(field, set_m_eModelType_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_eModelType_1, AssignFromStack_m_eModelType_1);
            field = type.GetField("m_objParent", flag);
            app.RegisterCLRFieldGetter(field, get_m_objParent_2);
            app.RegisterCLRFieldSetter(field, set_m_objParent_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_objParent_2, AssignFromStack_m_objParent_2);
            field = type.GetField("m_Param3", flag);
            app.RegisterCLRFieldGetter(field, get_m_Param3_3);
            app.RegisterCLRFieldSetter(field, set_m_Param3_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_Param3_3, AssignFromStack_m_Param3_3);
            field = type.GetField("m_delFun", flag);
            app.RegisterCLRFieldGetter(field, get_m_delFun_4);
            app.RegisterCLRFieldSetter(field, set_m_delFun_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_delFun_4, AssignFromStack_m_delFun_4);
            field = type.GetField("m_Param1", flag);
            app.RegisterCLRFieldGetter(field, get_m_Param1_5);
            app.RegisterCLRFieldSetter(field, set_m_Param1_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_Param1_5, AssignFromStack_m_Param1_5);
            field = type.GetField("m_Param2", flag);
            app.RegisterCLRFieldGetter(field, get_m_Param2_6);
            app.RegisterCLRFieldSetter(field, set_m_Param2_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_Param2_6, AssignFromStack_m_Param2_6);
            // The order of these types must match the constructor's parameter order exactly, since
            // GetConstructor picks the overload by this array and Ctor_0 reads the stack slots in
            // the same order.
            args = new Type[]{typeof(System.String), typeof(System.Int32), typeof(UnityEngine.GameObject), typeof(global::CharModelLoadTask.LoadSingleFinish), typeof(System.Object), typeof(System.Object), typeof(System.Object)};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }


        /// <summary>
        /// _actExecute is static, so the instance reference o is not read here or in the three
        /// accessors that follow.
        /// </summary>
        static object get__actExecute_0(ref object o)
        {
            return global::CharModelLoadTask._actExecute;
        }

        /// <summary>
        /// PushObject places the reference in the __ret slot, keeps the object itself in __mStack,
        /// and returns the slot after __ret as the new stack top.
        /// </summary>
        static StackObject* CopyToStack__actExecute_0(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = global::CharModelLoadTask._actExecute;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set__actExecute_0(ref object o, object v)
        {
            // A null v passes the cast and clears the field; any value that is not an
            // Action<CharModelLoadTask> throws InvalidCastException.
            global::CharModelLoadTask._actExecute = (System.Action<global::CharModelLoadTask>)v;
        }

        static StackObject* AssignFromStack__actExecute_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject fetches the object the slot refers to. CheckCLRTypes with the delegate flag
            // turns an interpreter-side delegate into the Action<CharModelLoadTask> the CLR field
            // needs, so a script can assign a lambda written in interpreted code.
            System.Action<global::CharModelLoadTask> @_actExecute = (System.Action<global::CharModelLoadTask>)typeof(System.Action<global::CharModelLoadTask>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack), ILRuntime.CLR.Utils.Extensions.TypeFlags.IsDelegate);
            global::CharModelLoadTask._actExecute = _actExecute;
            // The slot pointer is handed back unchanged; the assign routines do not move the stack
            // top themselves.
            return ptr_of_this_method;
        }

        static object get_m_eModelType_1(ref object o)
        {
            return ((global::CharModelLoadTask)o).m_eModelType;
        }

        static StackObject* CopyToStack_m_eModelType_1(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::CharModelLoadTask)o).m_eModelType;
            // An int is stored inline in the slot's Value with type tag Integer, so nothing goes
            // into __mStack and the new top is one slot past __ret. For example, a model type of 3
            // leaves Value 3 in __ret and returns __ret + 1.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxing with (System.Int32) needs v to be a boxed int; a boxed long or short throws
        /// InvalidCastException.
        /// </summary>
        static void set_m_eModelType_1(ref object o, object v)
        {
            ((global::CharModelLoadTask)o).m_eModelType = (System.Int32)v;
        }

        static StackObject* AssignFromStack_m_eModelType_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Value is read directly without checking ObjectType, so the slot is taken to hold an
            // Integer.
            System.Int32 @m_eModelType = ptr_of_this_method->Value;
            ((global::CharModelLoadTask)o).m_eModelType = m_eModelType;
            return ptr_of_this_method;
        }

        static object get_m_objParent_2(ref object o)
        {
            return ((global::CharModelLoadTask)o).m_objParent;
        }

        static StackObject* CopyToStack_m_objParent_2(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::CharModelLoadTask)o).m_objParent;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_m_objParent_2(ref object o, object v)
        {
            ((global::CharModelLoadTask)o).m_objParent = (UnityEngine.GameObject)v;
        }

        static StackObject* AssignFromStack_m_objParent_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // No delegate flag is passed here, since GameObject is an ordinary reference type.
            UnityEngine.GameObject @m_objParent = (UnityEngine.GameObject)typeof(UnityEngine.GameObject).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::CharModelLoadTask)o).m_objParent = @m_objParent;
            return ptr_of_this_method;
        }

        static object get_m_Param3_3(ref object o)
        {
            return ((global::CharModelLoadTask)o).m_Param3;
        }

        static StackObject* CopyToStack_m_Param3_3(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::CharModelLoadTask)o).m_Param3;
            object obj_result_of_this_method = result_of_this_method;
            // m_Param3 is typed object and may hold a CrossBindingAdaptorType that wraps an
            // interpreted instance. In that case the wrapped ILInstance is pushed, so the script
            // receives its own object rather than the adaptor. The final true keeps a boxed
            // primitive as an object reference instead of unpacking it into an Integer or other
            // inline slot, which matches the field's object type.
            if(obj_result_of_this_method is CrossBindingAdaptorType)
            {    
                return ILIntepreter.PushObject(__ret, __mStack, ((CrossBindingAdaptorType)obj_result_of_this_method).ILInstance, true);
            }
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method, true);
        }

        static void set_m_Param3_3(ref object o, object v)
        {
            ((global::CharModelLoadTask)o).m_Param3 = (System.Object)v;
        }

        static StackObject* AssignFromStack_m_Param3_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // m_Param1, m_Param2 and m_Param3 share this pattern: the slot's object is read and
            // cast to object, so any reference or boxed value is accepted.
            System.Object @m_Param3 = (System.Object)typeof(System.Object).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::CharModelLoadTask)o).m_Param3 = m_Param3;
            return ptr_of_this_method;
        }

        static object get_m_delFun_4(ref object o)
        {
            return ((global::CharModelLoadTask)o).m_delFun;
        }

        static StackObject* CopyToStack_m_delFun_4(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::CharModelLoadTask)o).m_delFun;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_m_delFun_4(ref object o, object v)
        {
            ((global::CharModelLoadTask)o).m_delFun = (global::CharModelLoadTask.LoadSingleFinish)v;
        }

        static StackObject* AssignFromStack_m_delFun_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Same delegate conversion as for _actExecute, here into LoadSingleFinish.
            global::CharModelLoadTask.LoadSingleFinish @m_delFun = (global::CharModelLoadTask.LoadSingleFinish)typeof(global::CharModelLoadTask.LoadSingleFinish).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack), ILRuntime.CLR.Utils.Extensions.TypeFlags.IsDelegate);
            ((global::CharModelLoadTask)o).m_delFun = m_delFun;
            return ptr_of_this_method;
        }

        static object get_m_Param1_5(ref object o)
        {
            return ((global::CharModelLoadTask)o).m_Param1;
        }

        static StackObject* CopyToStack_m_Param1_5(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::CharModelLoadTask)o).m_Param1;
            object obj_result_of_this_method = result_of_this_method;
            // Same adaptor unwrapping and boxing as for m_Param3.
            if(obj_result_of_this_method is CrossBindingAdaptorType)
            {    
                return ILIntepreter.PushObject(__ret, __mStack, ((CrossBindingAdaptorType)obj_result_of_this_method).ILInstance, true);
            }
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method, true);
        }

        static void set_m_Param1_5(ref object o, object v)
        {
            ((global::CharModelLoadTask)o).m_Param1 = (System.Object)v;
        }

        static StackObject* AssignFromStack_m_Param1_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Object @m_Param1 = (System.Object)typeof(System.Object).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::CharModelLoadTask)o).m_Param1 = m_Param1;
            return ptr_of_this_method;
        }

        static object get_m_Param2_6(ref object o)
        {
            return ((global::CharModelLoadTask)o).m_Param2;
        }

        static StackObject* CopyToStack_m_Param2_6(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::CharModelLoadTask)o).m_Param2;
            object obj_result_of_this_method = result_of_this_method;
            if(obj_result_of_this_method is CrossBindingAdaptorType)
            {    
                return ILIntepreter.PushObject(__ret, __mStack, ((CrossBindingAdaptorType)obj_result_of_this_method).ILInstance, true);
            }
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method, true);
        }

        static void set_m_Param2_6(ref object o, object v)
        {
            ((global::CharModelLoadTask)o).m_Param2 = (System.Object)v;
        }

        static StackObject* AssignFromStack_m_Param2_6(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Object @m_Param2 = (System.Object)typeof(System.Object).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::CharModelLoadTask)o).m_Param2 = m_Param2;
            return ptr_of_this_method;
        }


        /// <summary>
        /// Handles an interpreted new CharModelLoadTask(...). The seven arguments were pushed left
        /// to right, so the last one, Param3, sits at __esp - 1 and the first, the string, at __esp
        /// - 7. Each one is read from its slot, and reference-typed slots are then passed to Free.
        /// </summary>
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The new object is written over the first argument's slot, so after the call the
            // stack top ends one slot above where the arguments began. For example, with arguments
            // in slots 10 to 16 and __esp at 17, __ret is slot 10 and the returned top is 11.
            StackObject* __ret = ILIntepreter.Minus(__esp, 7);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Object @Param3 = (System.Object)typeof(System.Object).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Free releases the slot's hold on its object in __mStack once the value has been
            // copied into a local.
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Object @Param2 = (System.Object)typeof(System.Object).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            System.Object @Param1 = (System.Object)typeof(System.Object).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 4);
            global::CharModelLoadTask.LoadSingleFinish @loadFinish = (global::CharModelLoadTask.LoadSingleFinish)typeof(global::CharModelLoadTask.LoadSingleFinish).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack), ILRuntime.CLR.Utils.Extensions.TypeFlags.IsDelegate);
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 5);
            UnityEngine.GameObject @objParent = (UnityEngine.GameObject)typeof(UnityEngine.GameObject).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 6);
            System.Int32 @eType;
            // The int is read inline from Value, and its slot is not passed to Free because an
            // Integer slot keeps no entry in __mStack.
            eType = ptr_of_this_method->Value;


            ptr_of_this_method = ILIntepreter.Minus(__esp, 7);
            System.String @ref = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // Arguments are passed in declaration order, the reverse of the order in which they
            // were read off the stack.
            var result_of_this_method = new global::CharModelLoadTask(@ref, eType, @objParent, @loadFinish, @Param1, @Param2, @Param3);

            // The result replaces the first argument's slot, and the slot after it becomes the new
            // top.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



    }
}
