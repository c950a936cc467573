/*
 * Binds the float value field of ParameterOverride<float> so interpreted scripts can read and set
 * the number inside a float parameter. Register looks the field up once; the getter and setter
 * shown box and unbox that float.
 */
using System;
using System.Reflection;

using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    [global::Beebyte.Obfuscator.Skip]
    unsafe partial class UnityEngine_Rendering_PostProcessing_ParameterOverride_1_Single_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = System.Reflection.BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::UnityEngine.Rendering.PostProcessing.ParameterOverride<System.Single>);

            field = type.GetField("value", flag);
            app.RegisterCLRFieldGetter(field, get_value_0);
            app.RegisterCLRFieldSetter(field, set_value_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_value_0, AssignFromStack_value_0);


        }



        /// <summary>
        /// The float comes back boxed, so 1.5f is returned as an object wrapping a Single.
        /// </summary>
        static object get_value_0(ref object o)
        {
            return ((global::UnityEngine.Rendering.PostProcessing.ParameterOverride<System.Single>)o).value;
        }

        /// <summary>
        /// Unboxing needs a boxed float exactly: a boxed double such as 0.5d or a boxed int such as
        /// 1 throws InvalidCastException, so callers must convert first.
        /// </summary>
        static void set_value_0(ref object o, object v)
        {
            ((global::UnityEngine.Rendering.PostProcessing.ParameterOverride<System.Single>)o).value = (System.Single)v;
        }


    }
}
