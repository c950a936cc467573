/*
 * Lets interpreted script read and write three float fields of a host ModifyData: initialPos,
 * upRange and downRange. Each field has a getter that pushes a Float-tagged slot and a setter that
 * stores a slot's float bits into the object. The three pairs differ only in the field they touch.
 */
using System;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Other;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    // The redirections and field slots of ModifyData_Binding that carry float, long or Vector3 values.
    unsafe partial class ModifyData_Binding
    {
        /// <summary>
        /// Pushes initialPos at __ret with the Float tag and returns __ret + 1, the next free slot.
        /// </summary>
        static StackObject* CopyToStack_initialPos_2(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::ModifyData)o).initialPos;
            __ret->ObjectType = ObjectTypes.Float;
            *(float*)&__ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Reinterprets the slot's bits as a float and stores them in initialPos; it returns the
        /// slot pointer unchanged.
        /// </summary>
        static StackObject* AssignFromStack_initialPos_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            System.Single @initialPos = *(float*)&ptr_of_this_method->Value;
            ((global::ModifyData)o).initialPos = @initialPos;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Same as the initialPos getter, but reads upRange.
        /// </summary>
        static StackObject* CopyToStack_upRange_3(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::ModifyData)o).upRange;
            __ret->ObjectType = ObjectTypes.Float;
            *(float*)&__ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Same as the initialPos setter, but writes upRange.
        /// </summary>
        static StackObject* AssignFromStack_upRange_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            System.Single @upRange = *(float*)&ptr_of_this_method->Value;
            ((global::ModifyData)o).upRange = @upRange;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Same as the initialPos getter, but reads downRange.
        /// </summary>
        static StackObject* CopyToStack_downRange_4(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::ModifyData)o).downRange;
            __ret->ObjectType = ObjectTypes.Float;
            *(float*)&__ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Same as the initialPos setter, but writes downRange.
        /// </summary>
        static StackObject* AssignFromStack_downRange_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            System.Single @downRange = *(float*)&ptr_of_this_method->Value;
            ((global::ModifyData)o).downRange = @downRange;
            return ptr_of_this_method;
        }
    }
}
