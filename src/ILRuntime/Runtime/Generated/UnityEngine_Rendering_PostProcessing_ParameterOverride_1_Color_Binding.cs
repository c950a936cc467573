/*
 * Lets interpreted scripts read and write the value field of ParameterOverride<Color>, which holds
 * the colour inside a colour parameter such as ColorGrading.colorFilter. Register binds the field
 * once with a boxed getter and setter and a stack pair. The handlers follow the same read and
 * write paths as the ColorGrading bindings, but they move a Color struct instead of a parameter
 * object.
 */
using System;
using System.Reflection;

using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    [global::Beebyte.Obfuscator.Skip]
    unsafe class UnityEngine_Rendering_PostProcessing_ParameterOverride_1_Color_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = System.Reflection.BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::UnityEngine.Rendering.PostProcessing.ParameterOverride<global::UnityEngine.Color>);

            field = type.GetField("value", flag);
            app.RegisterCLRFieldGetter(field, get_value_0);
            app.RegisterCLRFieldSetter(field, set_value_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_value_0, AssignFromStack_value_0);


        }



        /// <summary>
        /// Returns the Color boxed as object, so each call allocates a new box.
        /// </summary>
        static object get_value_0(ref object o)
        {
            return ((global::UnityEngine.Rendering.PostProcessing.ParameterOverride<global::UnityEngine.Color>)o).value;
        }
        static StackObject* CopyToStack_value_0(ref object o, ILIntepreter __intp, StackObject* __ret, Other.UncheckedList<object> __mStack)
        {
             var result_of_this_method = ((global::UnityEngine.Rendering.PostProcessing.ParameterOverride<global::UnityEngine.Color>)o).value;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Unboxing needs a boxed Color exactly; a null v or a boxed Vector4 throws.
        /// </summary>
        static void set_value_0(ref object o, object v)
        {
            ((global::UnityEngine.Rendering.PostProcessing.ParameterOverride<global::UnityEngine.Color>)o).value = (global::UnityEngine.Color)v;
        }
        static unsafe StackObject* AssignFromStack_value_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, Other.UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The IsValueType flag lets CheckCLRTypes treat Color as a struct when converting the
            // slot's object, before the unboxing cast.
            global::UnityEngine.Color @value = (global::UnityEngine.Color)typeof(global::UnityEngine.Color).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack), ILRuntime.CLR.Utils.Extensions.TypeFlags.IsValueType);
            ((global::UnityEngine.Rendering.PostProcessing.ParameterOverride<global::UnityEngine.Color>)o).value = value;
            return ptr_of_this_method;
        }


    }
}
