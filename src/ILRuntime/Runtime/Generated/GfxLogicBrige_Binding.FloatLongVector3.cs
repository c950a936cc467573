/*
 * Lets interpreted script set the host GfxLogicBrige.ButtonSoundVolume property and read or write
 * its GameStartTime float field. The setter redirection pops the value and the instance. The field
 * accessors copy GameStartTime to a Float-tagged stack slot or assign it from one.
 */
using System;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Other;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    // The redirections and field slots of GfxLogicBrige_Binding that carry float, long or Vector3 values.
    unsafe partial class GfxLogicBrige_Binding
    {
        static StackObject* set_ButtonSoundVolume_1(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The value is on top and the instance beneath. Returning esp-2 pops both, since the
            // setter pushes no result.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The float is reinterpreted from the slot's integer bits, not converted.
            System.Single @value = *(float*)&ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::GfxLogicBrige instance_of_this_method = (global::GfxLogicBrige)typeof(global::GfxLogicBrige).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.ButtonSoundVolume = @value;

            return __ret;
        }

        /// <summary>
        /// Writes GameStartTime into the slot at __ret with the Float tag. Returning __ret + 1
        /// marks one value as pushed.
        /// </summary>
        static StackObject* CopyToStack_GameStartTime_1(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::GfxLogicBrige)o).GameStartTime;
            __ret->ObjectType = ObjectTypes.Float;
            *(float*)&__ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Reads the slot's float bits and assigns them to the field of o. It returns the slot
        /// pointer as given.
        /// </summary>
        static StackObject* AssignFromStack_GameStartTime_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            System.Single @GameStartTime = *(float*)&ptr_of_this_method->Value;
            ((global::GfxLogicBrige)o).GameStartTime = @GameStartTime;
            return ptr_of_this_method;
        }
    }
}
