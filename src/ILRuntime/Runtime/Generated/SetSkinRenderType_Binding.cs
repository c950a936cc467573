/*
 * Exposes the PlayerSkinType field SkinType of SetSkinRenderType to interpreted code. Register
 * gives the AppDomain a boxed getter and setter, plus a pair that copy the field to and from an
 * interpreter stack slot without going through those boxed accessors.
 */
using System;
using System.Reflection;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    [Beebyte.Obfuscator.Skip]
    unsafe class SetSkinRenderType_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::SetSkinRenderType);

            field = type.GetField("SkinType", flag);
            app.RegisterCLRFieldGetter(field, get_SkinType_0);
            app.RegisterCLRFieldSetter(field, set_SkinType_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_SkinType_0, AssignFromStack_SkinType_0);


        }



        static object get_SkinType_0(ref object o)
        {
            return ((global::SetSkinRenderType)o).SkinType;
        }

        static StackObject* CopyToStack_SkinType_0(ref object o, ILIntepreter __intp, StackObject* __ret, ILRuntime.Other.UncheckedList<object> __mStack)
        {
            // The enum value is boxed when it is passed to PushObject, which takes an object.
            var result_of_this_method = ((global::SetSkinRenderType)o).SkinType;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// A null v throws NullReferenceException when it is unboxed.
        /// </summary>
        static void set_SkinType_0(ref object o, object v)
        {
            ((global::SetSkinRenderType)o).SkinType = (global::PlayerSkinType)v;
        }

        static StackObject* AssignFromStack_SkinType_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, ILRuntime.Other.UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The IsEnum and IsValueType flags let CheckCLRTypes turn the raw stack value into a
            // PlayerSkinType before the unboxing cast.
            global::PlayerSkinType @SkinType = (global::PlayerSkinType)typeof(global::PlayerSkinType).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack), ILRuntime.CLR.Utils.Extensions.TypeFlags.IsEnum | ILRuntime.CLR.Utils.Extensions.TypeFlags.IsValueType);
            ((global::SetSkinRenderType)o).SkinType = @SkinType;
            // The slot is not freed here, and its pointer is returned unchanged.
            return ptr_of_this_method;
        }



    }
}
