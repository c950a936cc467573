/*
 * Lets interpreted script read and write the float field minLifeTime of a host
 * GameFramework.AssetBundleInfo through a getter and setter pair.
 */
using System;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Other;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    // The redirections and field slots of GameFramework_AssetBundleInfo_Binding that carry float, long or Vector3 values.
    unsafe partial class GameFramework_AssetBundleInfo_Binding
    {
        /// <summary>
        /// Pushes the field as a Float-tagged slot at __ret and returns the next free slot.
        /// </summary>
        static StackObject* CopyToStack_minLifeTime_0(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((GameFramework.AssetBundleInfo)o).minLifeTime;
            __ret->ObjectType = ObjectTypes.Float;
            *(float*)&__ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Stores the slot's float bits into the field of o and returns the slot pointer unchanged.
        /// </summary>
        static StackObject* AssignFromStack_minLifeTime_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            System.Single @minLifeTime = *(float*)&ptr_of_this_method->Value;
            ((GameFramework.AssetBundleInfo)o).minLifeTime = @minLifeTime;
            return ptr_of_this_method;
        }
    }
}
