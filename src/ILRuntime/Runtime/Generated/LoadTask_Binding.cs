/*
 * Registers interpreter accessors for the three public fields of LoadTask so script code can read
 * and write them through direct delegates instead of reflection. Register must run against the
 * AppDomain before scripts touch these fields. For each field it installs a boxed getter/setter
 * pair that works on plain object values, and a stack pair. CopyToStack_ pushes the field straight
 * onto the interpreter stack, and AssignFromStack_ reads a stack slot, coerces it with
 * CheckCLRTypes and stores it. All three fields are reference types, so every coercion uses the
 * Default type flags.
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
    internal unsafe class LoadTask_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits lookup to members declared on LoadTask itself, so inherited
            // fields are not found, and GetField returns null when a name does not match a public
            // field.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field;
            System.Type type = typeof(global::LoadTask);

            // The string must match the field name exactly, because the FieldInfo it returns is
            // the key all three registrations for this field share.
            field = type.GetField("InstGO", flag);
            app.RegisterCLRFieldGetter(field, get_InstGO_0);
            app.RegisterCLRFieldSetter(field, set_InstGO_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_InstGO_0, AssignFromStack_InstGO_0);

            field = type.GetField("ABLoader", flag);
            app.RegisterCLRFieldGetter(field, get_ABLoader_1);
            app.RegisterCLRFieldSetter(field, set_ABLoader_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_ABLoader_1, AssignFromStack_ABLoader_1);

            field = type.GetField("Path", flag);
            app.RegisterCLRFieldGetter(field, get_Path_2);
            app.RegisterCLRFieldSetter(field, set_Path_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_Path_2, AssignFromStack_Path_2);
        }

        /// <summary>
        /// Boxed read path: o must hold a LoadTask, otherwise the cast throws InvalidCastException,
        /// or NullReferenceException when o is null.
        /// </summary>
        private static object get_InstGO_0(ref object o)
        {
            return ((global::LoadTask)o).InstGO;
        }

        /// <summary>
        /// Reads InstGO and hands it to PushObject at __ret, returning the pointer PushObject gives
        /// back as the new stack top.
        /// </summary>
        private static StackObject* CopyToStack_InstGO_0(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            UnityEngine.GameObject result = ((global::LoadTask)o).InstGO;
            return ILIntepreter.PushObject(__ret, __mStack, result, false);
        }

        /// <summary>
        /// The cast to GameObject throws if v holds any other type, while a null v is stored as
        /// null.
        /// </summary>
        private static void set_InstGO_0(ref object o, object v)
        {
            ((global::LoadTask)o).InstGO = (UnityEngine.GameObject)v;
        }

        /// <summary>
        /// StackObject.ToObject turns the slot at ptr_of_this_method into a CLR object, and
        /// CheckCLRTypes coerces it to GameObject before assignment; the method returns that same
        /// slot pointer unchanged.
        /// </summary>
        private static StackObject* AssignFromStack_InstGO_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain domain = __intp.AppDomain;
            UnityEngine.GameObject value = (UnityEngine.GameObject)Extensions.CheckCLRTypes(typeof(UnityEngine.GameObject), StackObject.ToObject(ptr_of_this_method, domain, __mStack), Extensions.TypeFlags.Default);
            ((global::LoadTask)o).InstGO = value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Same pattern as the InstGO accessors, applied to the AssetBundleLoader field.
        /// </summary>
        private static object get_ABLoader_1(ref object o)
        {
            return ((global::LoadTask)o).ABLoader;
        }

        private static StackObject* CopyToStack_ABLoader_1(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            GameFramework.AssetBundleLoader result = ((global::LoadTask)o).ABLoader;
            return ILIntepreter.PushObject(__ret, __mStack, result, false);
        }

        private static void set_ABLoader_1(ref object o, object v)
        {
            ((global::LoadTask)o).ABLoader = (GameFramework.AssetBundleLoader)v;
        }

        private static StackObject* AssignFromStack_ABLoader_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain domain = __intp.AppDomain;
            GameFramework.AssetBundleLoader value = (GameFramework.AssetBundleLoader)Extensions.CheckCLRTypes(typeof(GameFramework.AssetBundleLoader), StackObject.ToObject(ptr_of_this_method, domain, __mStack), Extensions.TypeFlags.Default);
            ((global::LoadTask)o).ABLoader = value;
            return ptr_of_this_method;
        }

        private static object get_Path_2(ref object o)
        {
            return ((global::LoadTask)o).Path;
        }

        private static StackObject* CopyToStack_Path_2(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            string result = ((global::LoadTask)o).Path;
            return ILIntepreter.PushObject(__ret, __mStack, result, false);
        }

        private static void set_Path_2(ref object o, object v)
        {
            ((global::LoadTask)o).Path = (string)v;
        }

        /// <summary>
        /// The string is coerced with Default flags, like the other reference-type fields here.
        /// </summary>
        private static StackObject* AssignFromStack_Path_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain domain = __intp.AppDomain;
            string value = (string)Extensions.CheckCLRTypes(typeof(string), StackObject.ToObject(ptr_of_this_method, domain, __mStack), Extensions.TypeFlags.Default);
            ((global::LoadTask)o).Path = value;
            return ptr_of_this_method;
        }
    }
}
