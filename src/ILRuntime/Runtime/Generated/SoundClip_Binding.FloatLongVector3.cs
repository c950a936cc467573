/*
 * Lets the interpreter read and write six float fields of a SoundClip without boxing. Each getter
 * writes a Float-tagged slot at __ret and returns the slot after it, so one value is pushed. Each
 * setter reinterprets the slot at ptr_of_this_method as a float, stores it in the field and
 * returns that slot unchanged. The numeric suffixes pair each getter with its setter.
 */
using System;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Other;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    // The redirections and field slots of SoundClip_Binding that carry float, long or Vector3 values.
    unsafe partial class SoundClip_Binding
    {
        /// <summary>
        /// The cast writes only four bytes into Value, so the Float tag is what tells later readers
        /// how to take them.
        /// </summary>
        static StackObject* CopyToStack_m_LastActiveTime_0(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::SoundClip)o).m_LastActiveTime;
            __ret->ObjectType = ObjectTypes.Float;
            *(float*)&__ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static StackObject* AssignFromStack_m_LastActiveTime_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            // Only the bits are read, not the tag, so the stored value is a meaningful float only
            // if the slot was written as one.
            System.Single @m_LastActiveTime = *(float*)&ptr_of_this_method->Value;
            ((global::SoundClip)o).m_LastActiveTime = @m_LastActiveTime;
            return ptr_of_this_method;
        }

        static StackObject* CopyToStack_m_delay_1(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::SoundClip)o).m_delay;
            __ret->ObjectType = ObjectTypes.Float;
            *(float*)&__ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static StackObject* AssignFromStack_m_delay_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            System.Single @m_delay = *(float*)&ptr_of_this_method->Value;
            ((global::SoundClip)o).m_delay = @m_delay;
            return ptr_of_this_method;
        }

        /// <summary>
        /// The getters never consume a slot; they only add one at __ret, which must point at free
        /// room.
        /// </summary>
        static StackObject* CopyToStack_m_minDistance_2(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::SoundClip)o).m_minDistance;
            __ret->ObjectType = ObjectTypes.Float;
            *(float*)&__ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static StackObject* AssignFromStack_m_minDistance_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            System.Single @m_minDistance = *(float*)&ptr_of_this_method->Value;
            ((global::SoundClip)o).m_minDistance = @m_minDistance;
            return ptr_of_this_method;
        }

        static StackObject* CopyToStack_m_panLevel_3(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::SoundClip)o).m_panLevel;
            __ret->ObjectType = ObjectTypes.Float;
            *(float*)&__ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static StackObject* AssignFromStack_m_panLevel_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            System.Single @m_panLevel = *(float*)&ptr_of_this_method->Value;
            ((global::SoundClip)o).m_panLevel = @m_panLevel;
            return ptr_of_this_method;
        }

        static StackObject* CopyToStack_m_spread_4(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::SoundClip)o).m_spread;
            __ret->ObjectType = ObjectTypes.Float;
            *(float*)&__ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static StackObject* AssignFromStack_m_spread_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            System.Single @m_spread = *(float*)&ptr_of_this_method->Value;
            ((global::SoundClip)o).m_spread = @m_spread;
            return ptr_of_this_method;
        }

        /// <summary>
        /// No range is applied, so whatever float the field holds, including NaN or a negative
        /// value, is pushed as is.
        /// </summary>
        static StackObject* CopyToStack_m_volume_5(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::SoundClip)o).m_volume;
            __ret->ObjectType = ObjectTypes.Float;
            *(float*)&__ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// The value is stored with no clamping or check, so any float on the stack reaches
        /// m_volume.
        /// </summary>
        static StackObject* AssignFromStack_m_volume_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            System.Single @m_volume = *(float*)&ptr_of_this_method->Value;
            ((global::SoundClip)o).m_volume = @m_volume;
            return ptr_of_this_method;
        }
    }
}
