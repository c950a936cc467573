/*
 * Exposes the seven public parameter fields of the post-processing ColorGrading effect to scripts
 * run by the ILRuntime interpreter, through direct field access rather than reflection. Register
 * looks each field up once by name and gives the AppDomain four handlers per field. Two of them, a
 * getter and a setter, work on boxed objects. The other two, CopyToStack and AssignFromStack, work
 * directly on interpreter stack slots. Every handler casts the incoming instance to ColorGrading
 * and touches exactly one field; six fields hold FloatParameter values and colorFilter holds a
 * ColorParameter, so only that last group differs in its casts.
 */
using System;
using System.Reflection;

using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    [global::Beebyte.Obfuscator.Skip]
    unsafe class UnityEngine_Rendering_PostProcessing_ColorGrading_Binding
    {
        /// <summary>
        /// Resolves each field by its exact name and attaches that field's handlers to the given
        /// AppDomain. If a field on ColorGrading is renamed, GetField returns null for the old
        /// name, so the string here must be kept in step with the field.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits lookups to fields declared on ColorGrading itself, so inherited
            // public fields are not found here. An inherited field such as active is bound against
            // the type that declares it, as in the PostProcessEffectSettings binding. Public
            // excludes private and internal fields.
            BindingFlags flag = System.Reflection.BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::UnityEngine.Rendering.PostProcessing.ColorGrading);

            // Each field gets the same block: look up the FieldInfo, register the boxed getter and
            // setter, then register the stack pair. The numeric suffix keeps handler names unique
            // per field, running from 0 for temperature to 6 for colorFilter.
            field = type.GetField("temperature", flag);
            app.RegisterCLRFieldGetter(field, get_temperature_0);
            app.RegisterCLRFieldSetter(field, set_temperature_0);
            // The stack pair is registered in one call and takes the read handler first and the
            // write handler second; swapping them would pair the wrong signatures.
            app.RegisterCLRFieldBinding(field, CopyToStack_temperature_0, AssignFromStack_temperature_0);
            field = type.GetField("tint", flag);
            app.RegisterCLRFieldGetter(field, get_tint_1);
            app.RegisterCLRFieldSetter(field, set_tint_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_tint_1, AssignFromStack_tint_1);
            field = type.GetField("hueShift", flag);
            app.RegisterCLRFieldGetter(field, get_hueShift_2);
            app.RegisterCLRFieldSetter(field, set_hueShift_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_hueShift_2, AssignFromStack_hueShift_2);
            field = type.GetField("saturation", flag);
            app.RegisterCLRFieldGetter(field, get_saturation_3);
            app.RegisterCLRFieldSetter(field, set_saturation_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_saturation_3, AssignFromStack_saturation_3);
            field = type.GetField("brightness", flag);
            app.RegisterCLRFieldGetter(field, get_brightness_4);
            app.RegisterCLRFieldSetter(field, set_brightness_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_brightness_4, AssignFromStack_brightness_4);
            field = type.GetField("contrast", flag);
            app.RegisterCLRFieldGetter(field, get_contrast_5);
            app.RegisterCLRFieldSetter(field, set_contrast_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_contrast_5, AssignFromStack_contrast_5);
            // colorFilter is the one field in this type whose handlers cast to ColorParameter
            // instead of FloatParameter.
            field = type.GetField("colorFilter", flag);
            app.RegisterCLRFieldGetter(field, get_colorFilter_6);
            app.RegisterCLRFieldSetter(field, set_colorFilter_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_colorFilter_6, AssignFromStack_colorFilter_6);


        }



        /// <summary>
        /// Boxed getter: casts o to ColorGrading, so an instance of any other type throws
        /// InvalidCastException, then returns the field's current value as object.
        /// </summary>
        static object get_temperature_0(ref object o)
        {
            return ((global::UnityEngine.Rendering.PostProcessing.ColorGrading)o).temperature;
        }
        /// <summary>
        /// Stack read path: reads the field and lets PushObject place it in the slot at __ret, with
        /// __mStack passed for object storage. The pointer PushObject returns is handed back so the
        /// caller knows where the stack now ends.
        /// </summary>
        static StackObject* CopyToStack_temperature_0(ref object o, ILIntepreter __intp, StackObject* __ret, Other.UncheckedList<object> __mStack)
        {
             var result_of_this_method = ((global::UnityEngine.Rendering.PostProcessing.ColorGrading)o).temperature;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Boxed setter: v is cast to FloatParameter, so a value of any other type, such as a
        /// ColorParameter, throws InvalidCastException before the field is touched.
        /// </summary>
        static void set_temperature_0(ref object o, object v)
        {
            ((global::UnityEngine.Rendering.PostProcessing.ColorGrading)o).temperature = (global::UnityEngine.Rendering.PostProcessing.FloatParameter)v;
        }
        /// <summary>
        /// Stack write path: the value to assign sits in the slot at ptr_of_this_method. That slot
        /// is turned back into an object, converted for FloatParameter, cast and stored in the
        /// field.
        /// </summary>
        static unsafe StackObject* AssignFromStack_temperature_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, Other.UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // StackObject.ToObject needs the domain and __mStack to resolve the slot into a
            // managed object. CheckCLRTypes then converts it for the FloatParameter CLR type
            // before the explicit cast, which throws if the result is not a FloatParameter.
            global::UnityEngine.Rendering.PostProcessing.FloatParameter @value = (global::UnityEngine.Rendering.PostProcessing.FloatParameter)typeof(global::UnityEngine.Rendering.PostProcessing.FloatParameter).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::UnityEngine.Rendering.PostProcessing.ColorGrading)o).temperature = value;
            // The pointer is returned exactly as received, so this handler neither consumes nor
            // adds a slot; moving the stack is left to the caller.
            return ptr_of_this_method;
        }

        /// <summary>
        /// tint's handlers match temperature's line for line and differ only in the field they
        /// touch. hueShift, saturation, brightness and contrast follow the same pattern, so an edit
        /// to one group has to be repeated in all six FloatParameter groups.
        /// </summary>
        static object get_tint_1(ref object o)
        {
            return ((global::UnityEngine.Rendering.PostProcessing.ColorGrading)o).tint;
        }
        /// <summary>
        /// Reads tint and pushes it the same way as the temperature read path, returning
        /// PushObject's pointer.
        /// </summary>
        static StackObject* CopyToStack_tint_1(ref object o, ILIntepreter __intp, StackObject* __ret, Other.UncheckedList<object> __mStack)
        {
             var result_of_this_method = ((global::UnityEngine.Rendering.PostProcessing.ColorGrading)o).tint;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_tint_1(ref object o, object v)
        {
            ((global::UnityEngine.Rendering.PostProcessing.ColorGrading)o).tint = (global::UnityEngine.Rendering.PostProcessing.FloatParameter)v;
        }
        static unsafe StackObject* AssignFromStack_tint_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, Other.UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            global::UnityEngine.Rendering.PostProcessing.FloatParameter @value = (global::UnityEngine.Rendering.PostProcessing.FloatParameter)typeof(global::UnityEngine.Rendering.PostProcessing.FloatParameter).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::UnityEngine.Rendering.PostProcessing.ColorGrading)o).tint = value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// hueShift handlers: same getter, stack read, setter and stack write steps as temperature,
        /// on the hueShift field.
        /// </summary>
        static object get_hueShift_2(ref object o)
        {
            return ((global::UnityEngine.Rendering.PostProcessing.ColorGrading)o).hueShift;
        }
        static StackObject* CopyToStack_hueShift_2(ref object o, ILIntepreter __intp, StackObject* __ret, Other.UncheckedList<object> __mStack)
        {
             var result_of_this_method = ((global::UnityEngine.Rendering.PostProcessing.ColorGrading)o).hueShift;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_hueShift_2(ref object o, object v)
        {
            ((global::UnityEngine.Rendering.PostProcessing.ColorGrading)o).hueShift = (global::UnityEngine.Rendering.PostProcessing.FloatParameter)v;
        }
        /// <summary>
        /// The value slot is converted for FloatParameter, so a hue shift held in any other
        /// parameter type fails at the cast.
        /// </summary>
        static unsafe StackObject* AssignFromStack_hueShift_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, Other.UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            global::UnityEngine.Rendering.PostProcessing.FloatParameter @value = (global::UnityEngine.Rendering.PostProcessing.FloatParameter)typeof(global::UnityEngine.Rendering.PostProcessing.FloatParameter).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::UnityEngine.Rendering.PostProcessing.ColorGrading)o).hueShift = value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// saturation handlers: identical to temperature's apart from the field name.
        /// </summary>
        static object get_saturation_3(ref object o)
        {
            return ((global::UnityEngine.Rendering.PostProcessing.ColorGrading)o).saturation;
        }
        static StackObject* CopyToStack_saturation_3(ref object o, ILIntepreter __intp, StackObject* __ret, Other.UncheckedList<object> __mStack)
        {
             var result_of_this_method = ((global::UnityEngine.Rendering.PostProcessing.ColorGrading)o).saturation;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_saturation_3(ref object o, object v)
        {
            ((global::UnityEngine.Rendering.PostProcessing.ColorGrading)o).saturation = (global::UnityEngine.Rendering.PostProcessing.FloatParameter)v;
        }
        static unsafe StackObject* AssignFromStack_saturation_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, Other.UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            global::UnityEngine.Rendering.PostProcessing.FloatParameter @value = (global::UnityEngine.Rendering.PostProcessing.FloatParameter)typeof(global::UnityEngine.Rendering.PostProcessing.FloatParameter).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::UnityEngine.Rendering.PostProcessing.ColorGrading)o).saturation = value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// brightness handlers: identical to temperature's apart from the field name.
        /// </summary>
        static object get_brightness_4(ref object o)
        {
            return ((global::UnityEngine.Rendering.PostProcessing.ColorGrading)o).brightness;
        }
        static StackObject* CopyToStack_brightness_4(ref object o, ILIntepreter __intp, StackObject* __ret, Other.UncheckedList<object> __mStack)
        {
             var result_of_this_method = ((global::UnityEngine.Rendering.PostProcessing.ColorGrading)o).brightness;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_brightness_4(ref object o, object v)
        {
            ((global::UnityEngine.Rendering.PostProcessing.ColorGrading)o).brightness = (global::UnityEngine.Rendering.PostProcessing.FloatParameter)v;
        }
        static unsafe StackObject* AssignFromStack_brightness_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, Other.UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            global::UnityEngine.Rendering.PostProcessing.FloatParameter @value = (global::UnityEngine.Rendering.PostProcessing.FloatParameter)typeof(global::UnityEngine.Rendering.PostProcessing.FloatParameter).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::UnityEngine.Rendering.PostProcessing.ColorGrading)o).brightness = value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// contrast handlers: identical to temperature's apart from the field name.
        /// </summary>
        static object get_contrast_5(ref object o)
        {
            return ((global::UnityEngine.Rendering.PostProcessing.ColorGrading)o).contrast;
        }
        static StackObject* CopyToStack_contrast_5(ref object o, ILIntepreter __intp, StackObject* __ret, Other.UncheckedList<object> __mStack)
        {
             var result_of_this_method = ((global::UnityEngine.Rendering.PostProcessing.ColorGrading)o).contrast;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_contrast_5(ref object o, object v)
        {
            ((global::UnityEngine.Rendering.PostProcessing.ColorGrading)o).contrast = (global::UnityEngine.Rendering.PostProcessing.FloatParameter)v;
        }
        static unsafe StackObject* AssignFromStack_contrast_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, Other.UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            global::UnityEngine.Rendering.PostProcessing.FloatParameter @value = (global::UnityEngine.Rendering.PostProcessing.FloatParameter)typeof(global::UnityEngine.Rendering.PostProcessing.FloatParameter).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::UnityEngine.Rendering.PostProcessing.ColorGrading)o).contrast = value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// colorFilter getter: returns the ColorParameter held by the field, boxed as object.
        /// </summary>
        static object get_colorFilter_6(ref object o)
        {
            return ((global::UnityEngine.Rendering.PostProcessing.ColorGrading)o).colorFilter;
        }
        static StackObject* CopyToStack_colorFilter_6(ref object o, ILIntepreter __intp, StackObject* __ret, Other.UncheckedList<object> __mStack)
        {
             // The ColorParameter is pushed through PushObject like the float parameters; the
             // Color it wraps is not unpacked here.
             var result_of_this_method = ((global::UnityEngine.Rendering.PostProcessing.ColorGrading)o).colorFilter;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The cast is to ColorParameter, so passing a FloatParameter throws InvalidCastException
        /// even though both are parameter overrides.
        /// </summary>
        static void set_colorFilter_6(ref object o, object v)
        {
            ((global::UnityEngine.Rendering.PostProcessing.ColorGrading)o).colorFilter = (global::UnityEngine.Rendering.PostProcessing.ColorParameter)v;
        }
        /// <summary>
        /// Same stack write path as the float fields, but the slot is converted for ColorParameter.
        /// </summary>
        static unsafe StackObject* AssignFromStack_colorFilter_6(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, Other.UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // No value-type flag is passed to CheckCLRTypes here, unlike the
            // ParameterOverride<Color>.value binding, because this field holds a parameter object
            // rather than a Color struct.
            global::UnityEngine.Rendering.PostProcessing.ColorParameter @value = (global::UnityEngine.Rendering.PostProcessing.ColorParameter)typeof(global::UnityEngine.Rendering.PostProcessing.ColorParameter).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::UnityEngine.Rendering.PostProcessing.ColorGrading)o).colorFilter = value;
            return ptr_of_this_method;
        }


    }
}
