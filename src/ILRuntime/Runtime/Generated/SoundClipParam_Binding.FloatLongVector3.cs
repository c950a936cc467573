/*
 * Supplies the interpreter with unboxed constructors and float-field accessors for SoundClipParam.
 * Each constructor takes its arguments from the top of the stack, builds the object and pushes it
 * into the slot of the first argument. Each field pair either writes a Float slot from the field
 * or copies a float slot into it.
 */
using System;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Other;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    // The redirections and field slots of SoundClipParam_Binding that carry float, long or Vector3 values.
    unsafe partial class SoundClipParam_Binding
    {
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // A constructor has no instance slot, so the three arguments fill __esp - 3 to __esp -
            // 1 in parameter order: id at -3, fadeIn at -2 and fadeOut at -1.
            StackObject* __ret = ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Single @fadeOut = *(float*)&ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Single @fadeIn = *(float*)&ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            // id is an Int32 and is stored in Value as is, so no pointer cast is needed.
            System.Int32 @id = ptr_of_this_method->Value;

            var result_of_this_method = new global::SoundClipParam(@id, @fadeIn, @fadeOut);

            // The new object takes id's slot, and PushObject returns the slot after it.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* Ctor_1(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // With a single argument, __ret and the volumeFactor slot are the same, so the new
            // object overwrites the float it was built from.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Single @volumeFactor = *(float*)&ptr_of_this_method->Value;

            var result_of_this_method = new global::SoundClipParam(@volumeFactor);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Stores the float's bits in Value under a Float tag and returns __ret + 1, filling one
        /// slot.
        /// </summary>
        static StackObject* CopyToStack_m_fadeOutTime_1(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::SoundClipParam)o).m_fadeOutTime;
            __ret->ObjectType = ObjectTypes.Float;
            *(float*)&__ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Assumes the slot holds a float and ignores its tag; the slot pointer is returned as it
        /// came in.
        /// </summary>
        static StackObject* AssignFromStack_m_fadeOutTime_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            System.Single @m_fadeOutTime = *(float*)&ptr_of_this_method->Value;
            ((global::SoundClipParam)o).m_fadeOutTime = @m_fadeOutTime;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Tags the slot Float so that later reads take its four bytes as a float rather than an
        /// integer.
        /// </summary>
        static StackObject* CopyToStack_m_fadeInTime_2(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::SoundClipParam)o).m_fadeInTime;
            __ret->ObjectType = ObjectTypes.Float;
            *(float*)&__ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static StackObject* AssignFromStack_m_fadeInTime_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            System.Single @m_fadeInTime = *(float*)&ptr_of_this_method->Value;
            ((global::SoundClipParam)o).m_fadeInTime = @m_fadeInTime;
            return ptr_of_this_method;
        }

        static StackObject* CopyToStack_m_volumeFactor_3(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::SoundClipParam)o).m_volumeFactor;
            __ret->ObjectType = ObjectTypes.Float;
            *(float*)&__ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static StackObject* AssignFromStack_m_volumeFactor_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            System.Single @m_volumeFactor = *(float*)&ptr_of_this_method->Value;
            ((global::SoundClipParam)o).m_volumeFactor = @m_volumeFactor;
            return ptr_of_this_method;
        }
    }
}
