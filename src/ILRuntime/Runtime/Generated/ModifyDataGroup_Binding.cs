/*
 * Registers interpreter accessors for the name, value and modifys fields of ModifyDataGroup. Each
 * field gets a boxed getter/setter pair working on object values, plus a stack binding that copies
 * the field onto an interpreter stack slot or assigns it from one. The string and array coercions
 * pass Default flags to CheckCLRTypes. Register must be called on the AppDomain before script code
 * uses these fields.
 */
using System.Reflection;
using ILRuntime.CLR.Utils;
using ILRuntime.Other;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    [Beebyte.Obfuscator.Skip]
    internal unsafe partial class ModifyDataGroup_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly means inherited fields are not found, and a renamed field makes
            // GetField return null.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field;
            System.Type type = typeof(global::ModifyDataGroup);

            field = type.GetField("name", flag);
            app.RegisterCLRFieldGetter(field, get_name_0);
            app.RegisterCLRFieldSetter(field, set_name_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_name_0, AssignFromStack_name_0);

            field = type.GetField("value", flag);
            app.RegisterCLRFieldGetter(field, get_value_1);
            app.RegisterCLRFieldSetter(field, set_value_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_value_1, AssignFromStack_value_1);

            field = type.GetField("modifys", flag);
            app.RegisterCLRFieldGetter(field, get_modifys_2);
            app.RegisterCLRFieldSetter(field, set_modifys_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_modifys_2, AssignFromStack_modifys_2);
        }

        private static object get_name_0(ref object o)
        {
            return ((global::ModifyDataGroup)o).name;
        }

        private static StackObject* CopyToStack_name_0(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            string result = ((global::ModifyDataGroup)o).name;
            return ILIntepreter.PushObject(__ret, __mStack, result, false);
        }

        private static void set_name_0(ref object o, object v)
        {
            ((global::ModifyDataGroup)o).name = (string)v;
        }

        /// <summary>
        /// Reads the string from the slot at ptr_of_this_method with ToObject, coerces it with
        /// Default flags, stores it in name, and returns that slot pointer unchanged.
        /// </summary>
        private static StackObject* AssignFromStack_name_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain domain = __intp.AppDomain;
            string value = (string)Extensions.CheckCLRTypes(typeof(string), StackObject.ToObject(ptr_of_this_method, domain, __mStack), Extensions.TypeFlags.Default);
            ((global::ModifyDataGroup)o).name = value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the float boxed as object.
        /// </summary>
        private static object get_value_1(ref object o)
        {
            return ((global::ModifyDataGroup)o).value;
        }

        /// <summary>
        /// Unboxing cast: v must be a boxed float exactly; for example, a boxed double such as
        /// (object)1.0, or a boxed int, throws InvalidCastException.
        /// </summary>
        private static void set_value_1(ref object o, object v)
        {
            ((global::ModifyDataGroup)o).value = (float)v;
        }

        private static object get_modifys_2(ref object o)
        {
            return ((global::ModifyDataGroup)o).modifys;
        }

        /// <summary>
        /// Pushes the ModifyData[] reference at __ret and returns the pointer PushObject gives back
        /// as the new stack top.
        /// </summary>
        private static StackObject* CopyToStack_modifys_2(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            global::ModifyData[] result = ((global::ModifyDataGroup)o).modifys;
            return ILIntepreter.PushObject(__ret, __mStack, result, false);
        }

        /// <summary>
        /// The cast throws InvalidCastException unless v is a ModifyData[] or null.
        /// </summary>
        private static void set_modifys_2(ref object o, object v)
        {
            ((global::ModifyDataGroup)o).modifys = (global::ModifyData[])v;
        }

        /// <summary>
        /// CheckCLRTypes coerces the stack object to ModifyData[] with Default flags before it is
        /// stored in modifys; the slot pointer is returned unchanged.
        /// </summary>
        private static StackObject* AssignFromStack_modifys_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain domain = __intp.AppDomain;
            global::ModifyData[] value = (global::ModifyData[])Extensions.CheckCLRTypes(typeof(global::ModifyData[]), StackObject.ToObject(ptr_of_this_method, domain, __mStack), Extensions.TypeFlags.Default);
            ((global::ModifyDataGroup)o).modifys = value;
            return ptr_of_this_method;
        }
    }
}
