/*
 * Exposes JoyStickLogic to interpreted script code. Covered members are the static Instance
 * method, ReleaseJoyStick, the IsOnDragMove getter and three static delegate fields. The methods
 * get stack handlers that pop their receiver and push a result when there is one. Each field gets
 * four accessors: a getter and setter that pass plain objects, and a CopyToStack/AssignFromStack
 * pair that move the value to and from interpreter stack slots. The fields are static, so every
 * field accessor here ignores its ref object o parameter.
 */
using System;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Other;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    [Beebyte.Obfuscator.Skip]
    unsafe class JoyStickLogic_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.DeclaredOnly | BindingFlags.Static | BindingFlags.Instance;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::JoyStickLogic);
            
            args = new Type[]{};
            // Instance is a static method, not a property; the Static bit in the flag is what lets
            // this lookup find it.
            method = type.GetMethod("Instance", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Instance_0);

            args = new Type[]{};
            method = type.GetMethod("ReleaseJoyStick", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, ReleaseJoyStick_1);

            args = new Type[]{};
            // The property is registered through its getter method, looked up under the accessor
            // name get_IsOnDragMove.
            method = type.GetMethod("get_IsOnDragMove", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_IsOnDragMove_2);


            // Registering the getter, setter and stack binding on the same FieldInfo gives
            // _DragInSky both object-based and stack-based read and write paths.
            field = type.GetField("_DragInSky", flag);
            app.RegisterCLRFieldGetter(field, get__DragInSky_0);
            app.RegisterCLRFieldSetter(field, set__DragInSky_0);
            app.RegisterCLRFieldBinding(field, CopyToStack__DragInSky_0, AssignFromStack__DragInSky_0);

            field = type.GetField("_DragOnLand", flag);
            app.RegisterCLRFieldGetter(field, get__DragOnLand_1);
            app.RegisterCLRFieldSetter(field, set__DragOnLand_1);
            app.RegisterCLRFieldBinding(field, CopyToStack__DragOnLand_1, AssignFromStack__DragOnLand_1);

            field = type.GetField("_DragStopNextSkill", flag);
            app.RegisterCLRFieldGetter(field, get__DragStopNextSkill_2);
            app.RegisterCLRFieldSetter(field, set__DragStopNextSkill_2);
            app.RegisterCLRFieldBinding(field, CopyToStack__DragStopNextSkill_2, AssignFromStack__DragStopNextSkill_2);


        }
        

        /// <summary>
        /// Static and parameterless, so nothing is popped and there is no receiver to free.
        /// </summary>
        static unsafe StackObject* Instance_0(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // With no receiver and no arguments, the result slot is esp itself. Minus by 0 keeps
            // the same pattern as the other handlers.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = global::JoyStickLogic.Instance();

            // PushObject stores the returned object at __ret and returns the slot after it, which
            // becomes the new top.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Void call with only the receiver on the stack, so returning __ret drops that one slot.
        /// </summary>
        static unsafe StackObject* ReleaseJoyStick_1(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);


            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::JoyStickLogic instance_of_this_method = (global::JoyStickLogic)typeof(global::JoyStickLogic).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.ReleaseJoyStick();

            return __ret;
        }

        static unsafe StackObject* get_IsOnDragMove_2(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Only the receiver is consumed, so the bool result replaces it at esp-1.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::JoyStickLogic instance_of_this_method = (global::JoyStickLogic)typeof(global::JoyStickLogic).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // IsOnDragMove is read as a property, so this runs its getter on the instance.
            var result_of_this_method = instance_of_this_method.IsOnDragMove;

            __ret->ObjectType = ObjectTypes.Integer;
            // Written back as Integer 1 or 0, the same bool encoding used for method results.
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }


        /// <summary>
        /// The o parameter would carry an instance for an instance field; _DragInSky is static, so
        /// o is not read.
        /// </summary>
        static object get__DragInSky_0(ref object o)
        {
            return global::JoyStickLogic._DragInSky;
        }

        /// <summary>
        /// Pushes the current delegate at __ret and returns the pointer past it.
        /// </summary>
        static unsafe StackObject* CopyToStack__DragInSky_0(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = global::JoyStickLogic._DragInSky;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set__DragInSky_0(ref object o, object v)
        {
            // A plain cast, so v must already be an Action<float> or null; any other object throws
            // InvalidCastException.
            global::JoyStickLogic._DragInSky = (System.Action<System.Single>)v;
        }

        static unsafe StackObject* AssignFromStack__DragInSky_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            var __domain = __intp.AppDomain;
            // Unlike the object setter, this path passes the value through CheckCLRTypes with
            // IsDelegate, so a delegate from script code becomes an Action<float> first.
            global::JoyStickLogic._DragInSky = (System.Action<System.Single>)typeof(System.Action<System.Single>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack), ILRuntime.CLR.Utils.Extensions.TypeFlags.IsDelegate);
            // Returns the pointer unchanged; this accessor does not free or pop the slot holding
            // the value.
            return ptr_of_this_method;
        }

        static object get__DragOnLand_1(ref object o)
        {
            return global::JoyStickLogic._DragOnLand;
        }

        static unsafe StackObject* CopyToStack__DragOnLand_1(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = global::JoyStickLogic._DragOnLand;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set__DragOnLand_1(ref object o, object v)
        {
            // Plain cast: v must be an Action<Vector3> or null.
            global::JoyStickLogic._DragOnLand = (System.Action<UnityEngine.Vector3>)v;
        }

        static unsafe StackObject* AssignFromStack__DragOnLand_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            var __domain = __intp.AppDomain;
            // Converts a script-side delegate into an Action<Vector3> before storing it, as for
            // _DragInSky.
            global::JoyStickLogic._DragOnLand = (System.Action<UnityEngine.Vector3>)typeof(System.Action<UnityEngine.Vector3>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack), ILRuntime.CLR.Utils.Extensions.TypeFlags.IsDelegate);
            return ptr_of_this_method;
        }

        static object get__DragStopNextSkill_2(ref object o)
        {
            return global::JoyStickLogic._DragStopNextSkill;
        }

        static unsafe StackObject* CopyToStack__DragStopNextSkill_2(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = global::JoyStickLogic._DragStopNextSkill;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set__DragStopNextSkill_2(ref object o, object v)
        {
            // Plain cast: v must be a parameterless Action or null.
            global::JoyStickLogic._DragStopNextSkill = (System.Action)v;
        }

        static unsafe StackObject* AssignFromStack__DragStopNextSkill_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            var __domain = __intp.AppDomain;
            // Converts a script-side delegate into a parameterless Action before storing it, then
            // returns the same pointer.
            global::JoyStickLogic._DragStopNextSkill = (System.Action)typeof(System.Action).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack), ILRuntime.CLR.Utils.Extensions.TypeFlags.IsDelegate);
            return ptr_of_this_method;
        }


    }
}
