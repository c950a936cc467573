// Stand-in for ILRuntime (not the real library): turns stack values into the CLR type a binding expects.
using System;
using System.Reflection;
using ILRuntime.Runtime.Intepreter;

namespace ILRuntime.CLR.Utils
{
    public static class Extensions
    {
        [Flags]
        public enum TypeFlags
        {
            Default = 0,
            IsPrimitive = 0x1,
            IsByRef = 0x2,
            IsEnum = 0x4,
            IsDelegate = 0x8,
            IsValueType = 0x10,
            IsWrapperType = 0x20,
        }

        /// <summary>
        /// Converts a value read off the stack to pt: integers to bools, chars, enums and the narrower
        /// or unsigned integer types; floats and doubles to each other; a script instance to its CLR
        /// object; a delegate to the delegate type wanted.
        /// </summary>
        public static object CheckCLRTypes(this Type pt, object obj, TypeFlags flags = TypeFlags.Default)
        {
            if (obj == null)
                return null;
            if (pt.IsByRef)
                pt = pt.GetElementType();
            if (pt.IsInstanceOfType(obj))
                return obj;
            if (obj is ILTypeInstance)
                return ((ILTypeInstance)obj).CLRInstance;
            Type underlying = Nullable.GetUnderlyingType(pt);
            if (underlying != null)
                return CheckCLRTypes(underlying, obj, flags);
            if (pt.IsEnum)
                return Enum.ToObject(pt, ToPrimitive(Enum.GetUnderlyingType(pt), obj));
            if (pt.IsPrimitive)
                return ToPrimitive(pt, obj);
            if (obj is Delegate && typeof(Delegate).IsAssignableFrom(pt))
            {
                var d = (Delegate)obj;
                return Delegate.CreateDelegate(pt, d.Target, d.Method);
            }
            return obj;
        }

        static object ToPrimitive(Type pt, object obj)
        {
            if (obj is Enum)
                obj = Convert.ChangeType(obj, Enum.GetUnderlyingType(obj.GetType()));
            if (obj is float || obj is double)
            {
                double d = Convert.ToDouble(obj);
                if (pt == typeof(float)) return (float)d;
                if (pt == typeof(double)) return d;
                obj = (long)d;
            }
            long v = obj is ulong ? unchecked((long)(ulong)obj) : Convert.ToInt64(obj);
            unchecked
            {
                switch (Type.GetTypeCode(pt))
                {
                    case TypeCode.Boolean: return v != 0;
                    case TypeCode.Char: return (char)v;
                    case TypeCode.SByte: return (sbyte)v;
                    case TypeCode.Byte: return (byte)v;
                    case TypeCode.Int16: return (short)v;
                    case TypeCode.UInt16: return (ushort)v;
                    case TypeCode.Int32: return (int)v;
                    case TypeCode.UInt32: return (uint)v;
                    case TypeCode.Int64: return v;
                    case TypeCode.UInt64: return (ulong)v;
                    case TypeCode.Single: return (float)v;
                    case TypeCode.Double: return (double)v;
                }
            }
            return obj;
        }

        /// <summary>True when the method's parameter types are exactly args.</summary>
        public static bool CheckMethodParams(this MethodBase m, Type[] args)
        {
            ParameterInfo[] ps = m.GetParameters();
            if (ps.Length != args.Length)
                return false;
            for (int i = 0; i < ps.Length; i++)
                if (ps[i].ParameterType != args[i])
                    return false;
            return true;
        }
    }
}
