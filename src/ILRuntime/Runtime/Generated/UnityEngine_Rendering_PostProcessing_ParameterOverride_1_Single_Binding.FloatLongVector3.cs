/*
 * Moves the float value field of a ParameterOverride<float> between the object and interpreter
 * stack slots. Both methods read or write the raw bits of StackObject.Value as a float, so the
 * slot must hold a float. CopyToStack_value_0 fills a new slot and returns the next free slot.
 * AssignFromStack_value_0 writes the field and leaves the slot pointer unchanged.
 */
using System;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Other;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    // The redirections and field slots of UnityEngine_Rendering_PostProcessing_ParameterOverride_1_Single_Binding that carry float, long or Vector3 values.
    unsafe partial class UnityEngine_Rendering_PostProcessing_ParameterOverride_1_Single_Binding
    {
        /// <summary>
        /// Writes the field into the slot at __ret, tagged Float, and returns __ret + 1 so the
        /// caller sees one more pushed value.
        /// </summary>
        static StackObject* CopyToStack_value_0(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::UnityEngine.Rendering.PostProcessing.ParameterOverride<System.Single>)o).value;
            __ret->ObjectType = ObjectTypes.Float;
            *(float*)&__ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Reinterprets the slot's Value bits as a float. It returns the same pointer, so freeing
        /// the slot is left to the caller.
        /// </summary>
        static StackObject* AssignFromStack_value_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            System.Single @value = *(float*)&ptr_of_this_method->Value;
            ((global::UnityEngine.Rendering.PostProcessing.ParameterOverride<System.Single>)o).value = @value;
            return ptr_of_this_method;
        }
    }
}
