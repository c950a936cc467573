// Stand-in for ILRuntime (not the real library): an object of a script-side type, with its fields by index.
using System;
using ILRuntime.CLR.TypeSystem;

namespace ILRuntime.Runtime.Intepreter
{
    public class ILTypeInstance
    {
        ILType type;
        object[] fields;
        object clrInstance;
        bool isStatic;

        public ILTypeInstance(ILType type, object clrInstance = null)
        {
            this.type = type;
            this.clrInstance = clrInstance;
            fields = new object[type != null ? type.FieldCount : 0];
        }

        /// <summary>The static fields of a loaded type, read and written on the type itself.</summary>
        internal static ILTypeInstance ForStatics(ILType type)
        {
            var ins = new ILTypeInstance(type);
            ins.isStatic = true;
            return ins;
        }

        public ILType Type { get { return type; } }

        /// <summary>The CLR object this instance stands for (itself when it has none).</summary>
        public object CLRInstance { get { return clrInstance ?? this; } }

        public object this[int index]
        {
            get
            {
                if (clrInstance != null || isStatic)
                    return type.GetField(index).GetValue(clrInstance);
                return fields[index];
            }
            set
            {
                if (clrInstance != null || isStatic)
                    type.GetField(index).SetValue(clrInstance, value);
                else
                    fields[index] = value;
            }
        }
    }
}
