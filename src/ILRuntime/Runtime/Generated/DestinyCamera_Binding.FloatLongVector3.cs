/*
 * Lets interpreted script call DestinyCamera.SetCameraPos and ChangeTarget. Both take the same
 * five parameters: a Vector3 center, a float distance, a Vector3 position, an int index and a
 * float offset. Each redirection reads the arguments from the top of the interpreter stack down,
 * which is last parameter first, then takes the instance from the sixth slot. It then calls the
 * host method with the arguments in declared order. Vector3 values go through the registered
 * Vector3 binder when one exists, and otherwise through a boxed object cast.
 */
using System;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Other;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    // The redirections and field slots of DestinyCamera_Binding that carry float, long or Vector3 values.
    unsafe partial class DestinyCamera_Binding
    {
        static StackObject* SetCameraPos_0(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Five arguments plus the instance. Returning esp-6 pops all six and pushes no result.
            StackObject* __ret = ILIntepreter.Minus(__esp, 6);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The top slot holds the last parameter, defaultOffsetS, as raw float bits.
            System.Single @defaultOffsetS = *(float*)&ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            // The int index is read straight from Value, with no reinterpretation.
            System.Int32 @durationIndex = ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            UnityEngine.Vector3 @fixedPos = new UnityEngine.Vector3();
            // With a binder, ParseValue fills the struct straight from the slot and is passed
            // true. Without one, the slot is turned into an object, cast to Vector3, and freed
            // here by the fallback itself.
            if (CLRBindings.s_UnityEngine_Vector3_Binding_Binder != null) {
                CLRBindings.s_UnityEngine_Vector3_Binding_Binder.ParseValue(ref @fixedPos, __intp, ptr_of_this_method, __mStack, true);
            } else {
                @fixedPos = (UnityEngine.Vector3)typeof(UnityEngine.Vector3).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack), Extensions.TypeFlags.IsValueType);
                __intp.Free(ptr_of_this_method);
            }

            ptr_of_this_method = ILIntepreter.Minus(__esp, 4);
            // Slot esp-4 holds rotateDis, the second parameter, as float bits.
            System.Single @rotateDis = *(float*)&ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 5);
            UnityEngine.Vector3 @rotateCenter = new UnityEngine.Vector3();
            // The same binder-or-fallback read applies to rotateCenter, the first parameter, at
            // esp-5.
            if (CLRBindings.s_UnityEngine_Vector3_Binding_Binder != null) {
                CLRBindings.s_UnityEngine_Vector3_Binding_Binder.ParseValue(ref @rotateCenter, __intp, ptr_of_this_method, __mStack, true);
            } else {
                @rotateCenter = (UnityEngine.Vector3)typeof(UnityEngine.Vector3).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack), Extensions.TypeFlags.IsValueType);
                __intp.Free(ptr_of_this_method);
            }

            ptr_of_this_method = ILIntepreter.Minus(__esp, 6);
            // The instance is the deepest slot because it was pushed before every argument.
            global::DestinyCamera instance_of_this_method = (global::DestinyCamera)typeof(global::DestinyCamera).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The stack order is put back into declared order: esp-5 becomes the first argument
            // and esp-1 the last.
            instance_of_this_method.SetCameraPos(@rotateCenter, @rotateDis, @fixedPos, @durationIndex, @defaultOffsetS);

            return __ret;
        }

        /// <summary>
        /// Uses the same six-slot layout, reading order and Vector3 handling as SetCameraPos_0;
        /// only the host method called differs, so a change to how slots are read belongs in both.
        /// </summary>
        static StackObject* ChangeTarget_1(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // All six slots are popped and no result is pushed, as in SetCameraPos_0.
            StackObject* __ret = ILIntepreter.Minus(__esp, 6);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Single @defaultOffsetS = *(float*)&ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Int32 @durationIndex = ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            UnityEngine.Vector3 @fixedPos = new UnityEngine.Vector3();
            // The Vector3 fixedPos at esp-3 is read by the binder if one is registered, otherwise
            // through the boxed fallback that frees the slot.
            if (CLRBindings.s_UnityEngine_Vector3_Binding_Binder != null) {
                CLRBindings.s_UnityEngine_Vector3_Binding_Binder.ParseValue(ref @fixedPos, __intp, ptr_of_this_method, __mStack, true);
            } else {
                @fixedPos = (UnityEngine.Vector3)typeof(UnityEngine.Vector3).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack), Extensions.TypeFlags.IsValueType);
                __intp.Free(ptr_of_this_method);
            }

            ptr_of_this_method = ILIntepreter.Minus(__esp, 4);
            System.Single @rotateDis = *(float*)&ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 5);
            UnityEngine.Vector3 @rotateCenter = new UnityEngine.Vector3();
            if (CLRBindings.s_UnityEngine_Vector3_Binding_Binder != null) {
                CLRBindings.s_UnityEngine_Vector3_Binding_Binder.ParseValue(ref @rotateCenter, __intp, ptr_of_this_method, __mStack, true);
            } else {
                @rotateCenter = (UnityEngine.Vector3)typeof(UnityEngine.Vector3).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack), Extensions.TypeFlags.IsValueType);
                __intp.Free(ptr_of_this_method);
            }

            ptr_of_this_method = ILIntepreter.Minus(__esp, 6);
            global::DestinyCamera instance_of_this_method = (global::DestinyCamera)typeof(global::DestinyCamera).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The arguments are passed in declared order, the reverse of how they were read.
            instance_of_this_method.ChangeTarget(@rotateCenter, @rotateDis, @fixedPos, @durationIndex, @defaultOffsetS);

            return __ret;
        }
    }
}
