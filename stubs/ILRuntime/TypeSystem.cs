// Stand-in for ILRuntime (not the real library): the domain's view of CLR types and of loaded (script) types.
using System;
using System.Reflection;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;

namespace ILRuntime.CLR.TypeSystem
{
    public interface IType
    {
        string FullName { get; }
        string Name { get; }
        Type ReflectionType { get; }
        ILRuntime.Runtime.Enviorment.AppDomain AppDomain { get; }
    }

    /// <summary>
    /// A type's fields, numbered in the order reflection lists them; the stack refers to a field by
    /// this number.
    /// </summary>
    public abstract class FieldTable
    {
        const BindingFlags AllFields = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        FieldInfo[] fields;

        protected abstract Type FieldOwner { get; }

        FieldInfo[] Fields
        {
            get
            {
                if (fields == null)
                    fields = FieldOwner.GetFields(AllFields);
                return fields;
            }
        }

        public int FieldCount { get { return Fields.Length; } }

        public FieldInfo GetField(int index)
        {
            return Fields[index];
        }
    }

    public class CLRType : FieldTable, IType
    {
        Type clrType;
        ILRuntime.Runtime.Enviorment.AppDomain appdomain;

        public CLRType(Type clrType, ILRuntime.Runtime.Enviorment.AppDomain appdomain)
        {
            this.clrType = clrType;
            this.appdomain = appdomain;
        }

        protected override Type FieldOwner { get { return clrType; } }

        public string FullName { get { return clrType.FullName; } }
        public string Name { get { return clrType.Name; } }
        public Type ReflectionType { get { return clrType; } }
        public ILRuntime.Runtime.Enviorment.AppDomain AppDomain { get { return appdomain; } }
        public bool IsValueType { get { return clrType.IsValueType; } }

        /// <summary>The binder registered for this value type, or null.</summary>
        public ValueTypeBinder ValueTypeBinder { get; set; }

        /// <summary>Reads a field through its registered getter, else through reflection.</summary>
        public object GetFieldValue(int hash, object target)
        {
            FieldInfo field = GetField(hash);
            CLRFieldGetterDelegate getter;
            if (appdomain.FieldGetterMap.TryGetValue(field, out getter))
                return getter(ref target);
            return field.GetValue(target);
        }

        /// <summary>Writes a field through its registered setter, else through reflection; a boxed
        /// value-type target is updated in place.</summary>
        public void SetFieldValue(int hash, ref object target, object value)
        {
            FieldInfo field = GetField(hash);
            CLRFieldSetterDelegate setter;
            if (appdomain.FieldSetterMap.TryGetValue(field, out setter))
                setter(ref target, value);
            else
                field.SetValue(target, value);
        }

        public void SetStaticFieldValue(int hash, object value)
        {
            object target = null;
            SetFieldValue(hash, ref target, value);
        }

        public override string ToString()
        {
            return clrType.ToString();
        }
    }

    /// <summary>
    /// A type of a loaded script assembly. Here the assembly is loaded into the CLR, so the type is a
    /// real type and its statics are its own.
    /// </summary>
    public class ILType : FieldTable, IType
    {
        Type type;
        ILRuntime.Runtime.Enviorment.AppDomain appdomain;
        ILTypeInstance staticInstance;

        public ILType(Type type, ILRuntime.Runtime.Enviorment.AppDomain appdomain)
        {
            this.type = type;
            this.appdomain = appdomain;
        }

        protected override Type FieldOwner { get { return type; } }

        public string FullName { get { return type.FullName; } }
        public string Name { get { return type.Name; } }
        public Type ReflectionType { get { return type; } }
        public ILRuntime.Runtime.Enviorment.AppDomain AppDomain { get { return appdomain; } }

        public ILTypeInstance StaticInstance
        {
            get
            {
                if (staticInstance == null)
                    staticInstance = ILTypeInstance.ForStatics(this);
                return staticInstance;
            }
        }

        public ILTypeInstance Instantiate()
        {
            return new ILTypeInstance(this, Activator.CreateInstance(type));
        }

        public override string ToString()
        {
            return type.ToString();
        }
    }
}
