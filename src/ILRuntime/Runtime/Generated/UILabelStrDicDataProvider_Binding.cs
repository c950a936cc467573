/*
 * Exposes the static delegate field GetStrDictionFromHotFix of UILabelStrDicDataProvider, a
 * Func<int, string>, to the ILRuntime interpreter. Register hands the AppDomain one field handle
 * with four accessors: a plain getter and setter working on boxed objects, and a copy and assign
 * pair that work directly on interpreter stack slots.
 */
using System;
using System.Reflection;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.CLR.Utils;
using ILRuntime.Other;


namespace ILRuntime.Runtime.Generated
{
    [Beebyte.Obfuscator.Skip]
    unsafe class UILabelStrDicDataProvider_Binding
    {
        /// <summary>
        /// The flags include DeclaredOnly, so the field must be declared on
        /// UILabelStrDicDataProvider itself, not inherited from a base class.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::UILabelStrDicDataProvider);

            field = type.GetField("GetStrDictionFromHotFix", flag);
            app.RegisterCLRFieldGetter(field, get_GetStrDictionFromHotFix_0);
            app.RegisterCLRFieldSetter(field, set_GetStrDictionFromHotFix_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_GetStrDictionFromHotFix_0, AssignFromStack_GetStrDictionFromHotFix_0);

        }


        /// <summary>
        /// The field is static, so the instance reference o is ignored here and in every other
        /// accessor in this class.
        /// </summary>
        static object get_GetStrDictionFromHotFix_0(ref object o)
        {
            return global::UILabelStrDicDataProvider.GetStrDictionFromHotFix;
        }
        static StackObject* CopyToStack_GetStrDictionFromHotFix_0(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = global::UILabelStrDicDataProvider.GetStrDictionFromHotFix;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_GetStrDictionFromHotFix_0(ref object o, object v)
        {
            // A value that is not a Func<int, string> throws InvalidCastException here, while null
            // is stored as null.
            global::UILabelStrDicDataProvider.GetStrDictionFromHotFix = (System.Func<System.Int32, System.String>)v;
        }
        static StackObject* AssignFromStack_GetStrDictionFromHotFix_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The IsDelegate flag lets CheckCLRTypes turn the stack value into the CLR delegate
            // type before the cast, rather than casting the raw stack object.
            System.Func<System.Int32, System.String> @GetStrDictionFromHotFix = (System.Func<System.Int32, System.String>)typeof(System.Func<System.Int32, System.String>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack), ILRuntime.CLR.Utils.Extensions.TypeFlags.IsDelegate);
            global::UILabelStrDicDataProvider.GetStrDictionFromHotFix = @GetStrDictionFromHotFix;

            // Assigning leaves the stack where it was, so the incoming pointer is returned
            // unchanged.
            return ptr_of_this_method;
        }


    }
}
