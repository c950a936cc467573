/*
 * Registers interpreter accessors for the six public fields of ModifyData: a GameObject, a
 * ModifyType enum, three floats and an AnimationCurve. Each field gets a boxed getter/setter pair
 * and a stack binding that moves values between the field and an interpreter stack slot. The boxed
 * float setters unbox straight to float. The enum path differs from the reference-type fields by
 * passing IsEnum and IsValueType to CheckCLRTypes rather than Default. Register must run on the
 * AppDomain before scripts use these fields.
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
    internal unsafe partial class ModifyData_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly restricts lookup to fields declared on ModifyData, and a missing name
            // makes GetField return null.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field;
            System.Type type = typeof(global::ModifyData);

            field = type.GetField("name", flag);
            app.RegisterCLRFieldGetter(field, get_name_0);
            app.RegisterCLRFieldSetter(field, set_name_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_name_0, AssignFromStack_name_0);

            // The string "type" selects the field; the local variable named type is the
            // System.Type of ModifyData and plays no part in choosing the field.
            field = type.GetField("type", flag);
            app.RegisterCLRFieldGetter(field, get_type_1);
            app.RegisterCLRFieldSetter(field, set_type_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_type_1, AssignFromStack_type_1);

            field = type.GetField("initialPos", flag);
            app.RegisterCLRFieldGetter(field, get_initialPos_2);
            app.RegisterCLRFieldSetter(field, set_initialPos_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_initialPos_2, AssignFromStack_initialPos_2);

            field = type.GetField("upRange", flag);
            app.RegisterCLRFieldGetter(field, get_upRange_3);
            app.RegisterCLRFieldSetter(field, set_upRange_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_upRange_3, AssignFromStack_upRange_3);

            field = type.GetField("downRange", flag);
            app.RegisterCLRFieldGetter(field, get_downRange_4);
            app.RegisterCLRFieldSetter(field, set_downRange_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_downRange_4, AssignFromStack_downRange_4);

            field = type.GetField("curve", flag);
            app.RegisterCLRFieldGetter(field, get_curve_5);
            app.RegisterCLRFieldSetter(field, set_curve_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_curve_5, AssignFromStack_curve_5);
        }

        private static object get_name_0(ref object o)
        {
            return ((global::ModifyData)o).name;
        }

        /// <summary>
        /// The name field holds a UnityEngine.GameObject reference, which is read and passed to
        /// PushObject at __ret.
        /// </summary>
        private static StackObject* CopyToStack_name_0(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            UnityEngine.GameObject result = ((global::ModifyData)o).name;
            return ILIntepreter.PushObject(__ret, __mStack, result, false);
        }

        private static void set_name_0(ref object o, object v)
        {
            ((global::ModifyData)o).name = (UnityEngine.GameObject)v;
        }

        private static StackObject* AssignFromStack_name_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain domain = __intp.AppDomain;
            UnityEngine.GameObject value = (UnityEngine.GameObject)Extensions.CheckCLRTypes(typeof(UnityEngine.GameObject), StackObject.ToObject(ptr_of_this_method, domain, __mStack), Extensions.TypeFlags.Default);
            ((global::ModifyData)o).name = value;
            return ptr_of_this_method;
        }

        private static object get_type_1(ref object o)
        {
            return ((global::ModifyData)o).type;
        }

        /// <summary>
        /// The ModifyType value is boxed when it is passed as object to PushObject.
        /// </summary>
        private static StackObject* CopyToStack_type_1(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            global::ModifyType result = ((global::ModifyData)o).type;
            return ILIntepreter.PushObject(__ret, __mStack, result, false);
        }

        /// <summary>
        /// Unboxing cast: v must be a boxed ModifyType, or a boxed int, since the runtime allows
        /// unboxing an enum from its underlying type; any other type throws.
        /// </summary>
        private static void set_type_1(ref object o, object v)
        {
            ((global::ModifyData)o).type = (global::ModifyType)v;
        }

        /// <summary>
        /// IsEnum | IsValueType tell CheckCLRTypes the target is an enum value type rather than a
        /// reference, and the result is cast back to ModifyType before it is stored.
        /// </summary>
        private static StackObject* AssignFromStack_type_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain domain = __intp.AppDomain;
            global::ModifyType value = (global::ModifyType)Extensions.CheckCLRTypes(typeof(global::ModifyType), StackObject.ToObject(ptr_of_this_method, domain, __mStack), Extensions.TypeFlags.IsEnum | Extensions.TypeFlags.IsValueType);
            ((global::ModifyData)o).type = value;
            return ptr_of_this_method;
        }

        private static object get_initialPos_2(ref object o)
        {
            return ((global::ModifyData)o).initialPos;
        }

        /// <summary>
        /// v must be a boxed float; a boxed double or int makes the unboxing cast throw.
        /// </summary>
        private static void set_initialPos_2(ref object o, object v)
        {
            ((global::ModifyData)o).initialPos = (float)v;
        }

        private static object get_upRange_3(ref object o)
        {
            return ((global::ModifyData)o).upRange;
        }

        /// <summary>
        /// Same unboxing rule as initialPos: only a boxed float is accepted.
        /// </summary>
        private static void set_upRange_3(ref object o, object v)
        {
            ((global::ModifyData)o).upRange = (float)v;
        }

        private static object get_downRange_4(ref object o)
        {
            return ((global::ModifyData)o).downRange;
        }

        /// <summary>
        /// Same unboxing rule as initialPos: only a boxed float is accepted.
        /// </summary>
        private static void set_downRange_4(ref object o, object v)
        {
            ((global::ModifyData)o).downRange = (float)v;
        }

        private static object get_curve_5(ref object o)
        {
            return ((global::ModifyData)o).curve;
        }

        /// <summary>
        /// The AnimationCurve reference is read and pushed at __ret like the other reference
        /// fields.
        /// </summary>
        private static StackObject* CopyToStack_curve_5(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            UnityEngine.AnimationCurve result = ((global::ModifyData)o).curve;
            return ILIntepreter.PushObject(__ret, __mStack, result, false);
        }

        private static void set_curve_5(ref object o, object v)
        {
            ((global::ModifyData)o).curve = (UnityEngine.AnimationCurve)v;
        }

        /// <summary>
        /// Default flags are used as for the other reference-type fields, and the slot pointer is
        /// returned unchanged.
        /// </summary>
        private static StackObject* AssignFromStack_curve_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain domain = __intp.AppDomain;
            UnityEngine.AnimationCurve value = (UnityEngine.AnimationCurve)Extensions.CheckCLRTypes(typeof(UnityEngine.AnimationCurve), StackObject.ToObject(ptr_of_this_method, domain, __mStack), Extensions.TypeFlags.Default);
            ((global::ModifyData)o).curve = value;
            return ptr_of_this_method;
        }
    }
}
