/*
 * Exposes several DestinyCamera methods and two of its fields to interpreted code. Register looks
 * up each method by its exact parameter types and gives the interpreter a redirection that reads
 * arguments straight off its evaluation stack. For each field it registers four accessors: an
 * object-based getter and setter, plus stack-based copy and assign routines. Each redirection
 * shown reads the last argument first and the receiver last, calls the host method, and leaves the
 * stack top at the receiver's old slot.
 */
using System;
using System.Reflection;

using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using AutoList = ILRuntime.Other.UncheckedList<object>;

namespace ILRuntime.Runtime.Generated
{
    [Beebyte.Obfuscator.SkipAttribute]
    unsafe partial class DestinyCamera_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::DestinyCamera);
            // The exact type array picks the overload. SetCameraPos and ChangeTarget are looked up
            // with the same five parameter types.
            args = new Type[]{typeof(UnityEngine.Vector3), typeof(System.Single), typeof(UnityEngine.Vector3), typeof(System.Int32), typeof(System.Single)};
            method = type.GetMethod("SetCameraPos", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetCameraPos_0);
            args = new Type[]{typeof(UnityEngine.Vector3), typeof(System.Single), typeof(UnityEngine.Vector3), typeof(System.Int32), typeof(System.Single)};
            method = type.GetMethod("ChangeTarget", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, ChangeTarget_1);
            args = new Type[]{typeof(UnityEngine.Vector2)};
            method = type.GetMethod("SetInputT", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetInputT_2);
            args = new Type[]{typeof(global::DestinyCamera.CameraState)};
            method = type.GetMethod("ChangeState", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, ChangeState_3);
            args = new Type[]{typeof(System.Boolean)};
            method = type.GetMethod("SelectTarget", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SelectTarget_4);

            // Instance and m_Camera each get two access paths. The getter and setter work on boxed
            // objects, while the binding pair moves values directly between the field and a stack
            // slot.
            field = type.GetField("Instance", flag);
            app.RegisterCLRFieldGetter(field, get_Instance_0);
            app.RegisterCLRFieldSetter(field, set_Instance_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_Instance_0, AssignFromStack_Instance_0);
            field = type.GetField("m_Camera", flag);
            app.RegisterCLRFieldGetter(field, get_m_Camera_1);
            app.RegisterCLRFieldSetter(field, set_m_Camera_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_Camera_1, AssignFromStack_m_Camera_1);


        }


        static StackObject* SetInputT_2(ILIntepreter __intp, StackObject* __esp, AutoList __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Two slots are consumed, with the receiver below the Vector2 argument. There is no
            // return value, so __ret is the receiver's slot, which becomes the new stack top.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            UnityEngine.Vector2 @dt = new UnityEngine.Vector2();
            // When a Vector2 value binder is registered, the struct is read from the stack without
            // boxing. Otherwise the slot is turned into a boxed object and unboxed, and the slot
            // is freed here.
            if (CLRBindings.s_UnityEngine_Vector2_Binding_Binder != null) {
                CLRBindings.s_UnityEngine_Vector2_Binding_Binder.ParseValue(ref @dt, __intp, ptr_of_this_method, __mStack, true);
            } else {
                @dt = (UnityEngine.Vector2)typeof(UnityEngine.Vector2).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack), ILRuntime.CLR.Utils.Extensions.TypeFlags.IsValueType);
                __intp.Free(ptr_of_this_method);
            }

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            // The receiver sits two slots down, below the argument, so it is read only after the
            // argument.
            global::DestinyCamera instance_of_this_method = (global::DestinyCamera)typeof(global::DestinyCamera).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.SetInputT(@dt);

            return __ret;
        }

        static StackObject* ChangeState_3(ILIntepreter __intp, StackObject* __esp, AutoList __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The enum arrives as a stack value. The IsEnum and IsValueType flags let
            // CheckCLRTypes turn it into a CameraState before the slot is freed.
            global::DestinyCamera.CameraState @state = (global::DestinyCamera.CameraState)typeof(global::DestinyCamera.CameraState).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack), ILRuntime.CLR.Utils.Extensions.TypeFlags.IsEnum | ILRuntime.CLR.Utils.Extensions.TypeFlags.IsValueType);
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::DestinyCamera instance_of_this_method = (global::DestinyCamera)typeof(global::DestinyCamera).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.ChangeState(@state);

            return __ret;
        }

        static StackObject* SelectTarget_4(ILIntepreter __intp, StackObject* __esp, AutoList __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // A bool is stored inline in the slot's Value, so no Free is needed. Only exactly 1
            // reads as true; a stored 2 would give false.
            System.Boolean @isLeft = ptr_of_this_method->Value == 1;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::DestinyCamera instance_of_this_method = (global::DestinyCamera)typeof(global::DestinyCamera).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.SelectTarget(@isLeft);

            return __ret;
        }


        /// <summary>
        /// Instance is static, so o is ignored in all four Instance accessors.
        /// </summary>
        static object get_Instance_0(ref object o)
        {
            return global::DestinyCamera.Instance;
        }

        static StackObject* CopyToStack_Instance_0(ref object o, ILIntepreter __intp, StackObject* __ret, AutoList __mStack)
        {
            var result_of_this_method = global::DestinyCamera.Instance;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_Instance_0(ref object o, object v)
        {
            global::DestinyCamera.Instance = (global::DestinyCamera)v;
        }

        /// <summary>
        /// Casts the slot's object to DestinyCamera and stores it in the static field, then returns
        /// the slot pointer unchanged.
        /// </summary>
        static StackObject* AssignFromStack_Instance_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, AutoList __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            global::DestinyCamera @Instance = (global::DestinyCamera)typeof(global::DestinyCamera).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            global::DestinyCamera.Instance = @Instance;
            return ptr_of_this_method;
        }

        /// <summary>
        /// m_Camera is an instance field, so each m_Camera accessor casts o to DestinyCamera first.
        /// Any other object type throws InvalidCastException.
        /// </summary>
        static object get_m_Camera_1(ref object o)
        {
            return ((global::DestinyCamera)o).m_Camera;
        }

        static StackObject* CopyToStack_m_Camera_1(ref object o, ILIntepreter __intp, StackObject* __ret, AutoList __mStack)
        {
            var result_of_this_method = ((global::DestinyCamera)o).m_Camera;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_m_Camera_1(ref object o, object v)
        {
            ((global::DestinyCamera)o).m_Camera = (UnityEngine.Camera)v;
        }

        /// <summary>
        /// Works like AssignFromStack_Instance_0, but writes into the instance held in o instead of
        /// a static field.
        /// </summary>
        static StackObject* AssignFromStack_m_Camera_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, AutoList __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            UnityEngine.Camera @m_Camera = (UnityEngine.Camera)typeof(UnityEngine.Camera).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::DestinyCamera)o).m_Camera = @m_Camera;
            return ptr_of_this_method;
        }



    }
}
