// Stand-in for ILRuntime (not the real library): writes a value type into a stack slot unboxed.
using System.Collections.Generic;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Enviorment
{
    public abstract class ValueTypeBinder
    {
    }

    public abstract unsafe class ValueTypeBinder<T> : ValueTypeBinder where T : struct
    {
        public abstract void AssignFromStack(ref T ins, StackObject* ptr, IList<object> mStack);

        /// <summary>Reads the value in the slot at ptr into ins; frees the slot when shouldFree.</summary>
        public virtual void ParseValue(ref T ins, ILIntepreter intp, StackObject* ptr, IList<object> mStack, bool shouldFree = true)
        {
            ptr = ILIntepreter.GetObjectAndResolveReference(ptr);
            ins = (T)StackObject.ToObject(ptr, intp.AppDomain, mStack);
            if (shouldFree)
                intp.Free(ptr);
        }

        /// <summary>Puts ins into the slot at ptr (a boxed copy in the managed stack).</summary>
        public virtual void PushValue(ref T ins, ILIntepreter intp, StackObject* ptr, IList<object> mStack)
        {
            ILIntepreter.PushObject(ptr, mStack, ins, false);
        }
    }
}
