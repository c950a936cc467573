/*
 * Binds the boolean active field of PostProcessEffectSettings, the base of effect settings such as
 * ColorGrading, so scripts can switch an effect on or off. Unlike the object-valued bindings, the
 * stack pair does not go through PushObject. It writes the bool straight into the slot as an
 * integer and reads it back from there.
 */
using System;
using System.Reflection;

using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    [global::Beebyte.Obfuscator.Skip]
    unsafe class UnityEngine_Rendering_PostProcessing_PostProcessEffectSettings_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = System.Reflection.BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::UnityEngine.Rendering.PostProcessing.PostProcessEffectSettings);

            field = type.GetField("active", flag);
            app.RegisterCLRFieldGetter(field, get_active_0);
            app.RegisterCLRFieldSetter(field, set_active_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_active_0, AssignFromStack_active_0);


        }



        static object get_active_0(ref object o)
        {
            return ((global::UnityEngine.Rendering.PostProcessing.PostProcessEffectSettings)o).active;
        }
        static StackObject* CopyToStack_active_0(ref object o, ILIntepreter __intp, StackObject* __ret, Other.UncheckedList<object> __mStack)
        {
             var result_of_this_method = ((global::UnityEngine.Rendering.PostProcessing.PostProcessEffectSettings)o).active;
            // true is written as Integer 1 and false as 0 in the slot's Value.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            // Exactly one slot was filled, so the pointer just past it is returned.
            return __ret + 1;
        }

        /// <summary>
        /// v must be a boxed bool; a boxed int 1 throws InvalidCastException.
        /// </summary>
        static void set_active_0(ref object o, object v)
        {
            ((global::UnityEngine.Rendering.PostProcessing.PostProcessEffectSettings)o).active = (System.Boolean)v;
        }
        static unsafe StackObject* AssignFromStack_active_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, Other.UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Only a Value of exactly 1 reads as true; 0 gives false, and any other integer, such
            // as 2 or -1, also gives false.
            System.Boolean @value = ptr_of_this_method->Value == 1;
            ((global::UnityEngine.Rendering.PostProcessing.PostProcessEffectSettings)o).active = value;
            return ptr_of_this_method;
        }


    }
}
