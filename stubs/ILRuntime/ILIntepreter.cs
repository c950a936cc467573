// Stand-in for ILRuntime (not the real library): the stack helpers of the interpreter. The IL
// interpreter itself is not here; CLR calls go through registered redirections or reflection.
using System;
using System.Collections.Generic;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Intepreter
{
    public unsafe class ILIntepreter : IDisposable
    {
        ILRuntime.Runtime.Enviorment.AppDomain domain;
        RuntimeStack stack;

        public ILIntepreter(ILRuntime.Runtime.Enviorment.AppDomain domain)
        {
            this.domain = domain;
            stack = new RuntimeStack();
        }

        public ILRuntime.Runtime.Enviorment.AppDomain AppDomain { get { return domain; } }

        public RuntimeStack Stack { get { return stack; } }

        public static StackObject* Minus(StackObject* a, int b)
        {
            return a - b;
        }

        public static StackObject* Add(StackObject* a, int b)
        {
            return a + b;
        }

        /// <summary>
        /// Releases a slot. An object slot gives its managed-stack entry back when it is the topmost one,
        /// as slots are freed from the top down.
        /// </summary>
        public void Free(StackObject* esp)
        {
            switch (esp->ObjectType)
            {
                case ObjectTypes.Object:
                case ObjectTypes.FieldReference:
                case ObjectTypes.ArrayReference:
                    var mStack = stack.ManagedStack;
                    if (esp->Value == mStack.Count - 1)
                        mStack.RemoveAt(esp->Value);
                    // In this stub a ValueTypeObjectReference slot is only reset to Null below,
                    // while ILRuntime also releases the value-type storage it points to.
                    break;
            }
            esp->ObjectType = ObjectTypes.Null;
            esp->Value = -1;
            esp->ValueLow = 0;
        }

        internal static StackObject* ResolveReference(StackObject* esp)
        {
            return (StackObject*)(*(long*)&esp->Value);
        }

        public static StackObject* GetObjectAndResolveReference(StackObject* esp)
        {
            if (esp->ObjectType == ObjectTypes.StackObjectReference)
                return ResolveReference(esp);
            return esp;
        }

        public static StackObject* PushNull(StackObject* esp)
        {
            esp->ObjectType = ObjectTypes.Null;
            esp->Value = -1;
            esp->ValueLow = 0;
            return esp + 1;
        }

        public static StackObject* PushOne(StackObject* esp)
        {
            esp->ObjectType = ObjectTypes.Integer;
            esp->Value = 1;
            return esp + 1;
        }

        public static StackObject* PushZero(StackObject* esp)
        {
            esp->ObjectType = ObjectTypes.Integer;
            esp->Value = 0;
            return esp + 1;
        }

        /// <summary>
        /// Pushes obj: with isBox, primitives and enums go into the slot itself; everything else is
        /// stored in the managed stack and the slot keeps its index.
        /// </summary>
        public static StackObject* PushObject(StackObject* esp, IList<object> mStack, object obj, bool isBox = false)
        {
            if (obj == null)
                return PushNull(esp);
            if (isBox && PushPrimitive(esp, obj))
                return esp + 1;
            esp->ObjectType = ObjectTypes.Object;
            esp->Value = mStack.Count;
            mStack.Add(obj);
            return esp + 1;
        }

        static bool PushPrimitive(StackObject* esp, object obj)
        {
            if (obj is Enum)
                obj = Convert.ChangeType(obj, Enum.GetUnderlyingType(obj.GetType()));
            switch (obj)
            {
                case int i: esp->ObjectType = ObjectTypes.Integer; esp->Value = i; return true;
                case bool b: esp->ObjectType = ObjectTypes.Integer; esp->Value = b ? 1 : 0; return true;
                case short s: esp->ObjectType = ObjectTypes.Integer; esp->Value = s; return true;
                case ushort us: esp->ObjectType = ObjectTypes.Integer; esp->Value = us; return true;
                case byte by: esp->ObjectType = ObjectTypes.Integer; esp->Value = by; return true;
                case sbyte sb: esp->ObjectType = ObjectTypes.Integer; esp->Value = sb; return true;
                case char c: esp->ObjectType = ObjectTypes.Integer; esp->Value = c; return true;
                case uint ui: esp->ObjectType = ObjectTypes.Integer; esp->Value = (int)ui; return true;
                case long l: esp->ObjectType = ObjectTypes.Long; *(long*)&esp->Value = l; return true;
                case ulong ul: esp->ObjectType = ObjectTypes.Long; *(ulong*)&esp->Value = ul; return true;
                case float f: esp->ObjectType = ObjectTypes.Float; *(float*)&esp->Value = f; return true;
                case double d: esp->ObjectType = ObjectTypes.Double; *(double*)&esp->Value = d; return true;
            }
            return false;
        }

        public void Dispose()
        {
            stack.Dispose();
        }
    }
}
