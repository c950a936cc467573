// Stand-in for ILRuntime (not the real library): the evaluation stack slot and its kinds.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.Runtime.Intepreter;

namespace ILRuntime.Runtime.Stack
{
    public enum ObjectTypes
    {
        Null,
        Integer,
        Long,
        Float,
        Double,
        StackObjectReference,
        StaticFieldReference,
        ValueTypeObjectReference,
        ValueTypeDescriptor,
        Object,
        FieldReference,
        ArrayReference,
    }

    /// <summary>
    /// One slot of the evaluation stack. Integers, bools, chars and enums are kept in Value; a long or
    /// double spans Value and ValueLow; objects live in the managed stack at index Value.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct StackObject
    {
        public ObjectTypes ObjectType;
        public int Value;
        public int ValueLow;

        public static unsafe object ToObject(StackObject* esp, ILRuntime.Runtime.Enviorment.AppDomain appdomain, IList<object> mStack)
        {
            switch (esp->ObjectType)
            {
                case ObjectTypes.Integer:
                    return esp->Value;
                case ObjectTypes.Long:
                    return *(long*)&esp->Value;
                case ObjectTypes.Float:
                    return *(float*)&esp->Value;
                case ObjectTypes.Double:
                    return *(double*)&esp->Value;
                case ObjectTypes.Object:
                    return mStack[esp->Value];
                case ObjectTypes.StackObjectReference:
                    return ToObject(ILIntepreter.ResolveReference(esp), appdomain, mStack);
                case ObjectTypes.FieldReference:
                    {
                        object obj = mStack[esp->Value];
                        if (obj is ILTypeInstance)
                            return ((ILTypeInstance)obj)[esp->ValueLow];
                        return ((CLRType)appdomain.GetType(obj.GetType())).GetFieldValue(esp->ValueLow, obj);
                    }
                case ObjectTypes.StaticFieldReference:
                    {
                        IType t = appdomain.GetType(esp->Value);
                        if (t is ILType)
                            return ((ILType)t).StaticInstance[esp->ValueLow];
                        return ((CLRType)t).GetFieldValue(esp->ValueLow, null);
                    }
                case ObjectTypes.ArrayReference:
                    return ((Array)mStack[esp->Value]).GetValue(esp->ValueLow);
                case ObjectTypes.Null:
                    return null;
                // In this stub a ValueTypeObjectReference or ValueTypeDescriptor slot throws here,
                // while ILRuntime reads such slots back as the value type they hold.
                default:
                    throw new NotSupportedException("Stack slot kind " + esp->ObjectType);
            }
        }
    }

    /// <summary>
    /// The interpreter's stack: an unmanaged array of slots and the managed list holding the objects.
    /// </summary>
    public unsafe class RuntimeStack : IDisposable
    {
        public const int MaxSlots = 16 * 1024;
        IntPtr nativePointer;
        ILRuntime.Other.UncheckedList<object> managedStack = new ILRuntime.Other.UncheckedList<object>(32);

        public RuntimeStack()
        {
            nativePointer = Marshal.AllocHGlobal(sizeof(StackObject) * MaxSlots);
            StackBase = (StackObject*)nativePointer.ToPointer();
            new Span<byte>(StackBase, sizeof(StackObject) * MaxSlots).Clear();
        }

        public StackObject* StackBase { get; private set; }

        public ILRuntime.Other.UncheckedList<object> ManagedStack { get { return managedStack; } }

        public void Dispose()
        {
            if (nativePointer != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(nativePointer);
                nativePointer = IntPtr.Zero;
                StackBase = null;
            }
        }

        ~RuntimeStack()
        {
            Dispose();
        }
    }
}
