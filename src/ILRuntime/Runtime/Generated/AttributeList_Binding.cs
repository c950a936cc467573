/*
 * Gives interpreted script code access to ten list fields of AttributeList, which hold UI
 * components, assets or plain numbers. Register looks up each field by name and gives the
 * AppDomain four accessors for it. The get and set pair works on plain objects. The CopyToStack
 * and AssignFromStack pair moves the value between the field and an interpreter stack slot. Every
 * accessor casts its target to AttributeList and reads or replaces the whole list reference, so
 * script and native code share one list instance. Register has to run before script code touches
 * these fields.
 */
using System;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    [Beebyte.Obfuscator.Skip]
    internal unsafe class AttributeList_Binding
    {
        /// <summary>
        /// Each field is looked up and registered in turn, reusing the same field variable. The
        /// number at the end of each accessor name ties its four methods to one field.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookups to fields declared on AttributeList itself, so a
            // field inherited from a base class would not be found. Instance is the flag that lets
            // GetField match these per-object fields.
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly;
            System.Reflection.FieldInfo field;
            System.Type[] args;
            Type type = typeof(global::AttributeList);
            // GetField matches the name exactly, including case. If the field on AttributeList is
            // renamed and this string is not, the lookup returns null.
            field = type.GetField("m_lstGameObj", flag);
            // The getter and setter registered here take and return plain objects, with the target
            // passed as a ref object.
            app.RegisterCLRFieldGetter(field, get_m_lstGameObj_0);
            app.RegisterCLRFieldSetter(field, set_m_lstGameObj_0);
            // The stack pair lets the interpreter read or write the field straight from its
            // evaluation stack, without going through the object-typed getter or setter.
            app.RegisterCLRFieldBinding(field, CopyToStack_m_lstGameObj_0, AssignFromStack_m_lstGameObj_0);
            field = type.GetField("m_lstLabel", flag);
            app.RegisterCLRFieldGetter(field, get_m_lstLabel_1);
            app.RegisterCLRFieldSetter(field, set_m_lstLabel_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_lstLabel_1, AssignFromStack_m_lstLabel_1);
            field = type.GetField("m_lstSprite", flag);
            app.RegisterCLRFieldGetter(field, get_m_lstSprite_2);
            app.RegisterCLRFieldSetter(field, set_m_lstSprite_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_lstSprite_2, AssignFromStack_m_lstSprite_2);
            field = type.GetField("m_lstTexture", flag);
            app.RegisterCLRFieldGetter(field, get_m_lstTexture_3);
            app.RegisterCLRFieldSetter(field, set_m_lstTexture_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_lstTexture_3, AssignFromStack_m_lstTexture_3);
            field = type.GetField("m_lstUIButton", flag);
            app.RegisterCLRFieldGetter(field, get_m_lstUIButton_4);
            app.RegisterCLRFieldSetter(field, set_m_lstUIButton_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_lstUIButton_4, AssignFromStack_m_lstUIButton_4);
            field = type.GetField("m_lstIntValue", flag);
            app.RegisterCLRFieldGetter(field, get_m_lstIntValue_5);
            app.RegisterCLRFieldSetter(field, set_m_lstIntValue_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_lstIntValue_5, AssignFromStack_m_lstIntValue_5);
            field = type.GetField("m_lstAnimCurve", flag);
            app.RegisterCLRFieldGetter(field, get_m_lstAnimCurve_6);
            app.RegisterCLRFieldSetter(field, set_m_lstAnimCurve_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_lstAnimCurve_6, AssignFromStack_m_lstAnimCurve_6);
            field = type.GetField("m_lstFloatValue", flag);
            app.RegisterCLRFieldGetter(field, get_m_lstFloatValue_7);
            app.RegisterCLRFieldSetter(field, set_m_lstFloatValue_7);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_lstFloatValue_7, AssignFromStack_m_lstFloatValue_7);
            field = type.GetField("m_lstFont", flag);
            app.RegisterCLRFieldGetter(field, get_m_lstFont_8);
            app.RegisterCLRFieldSetter(field, set_m_lstFont_8);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_lstFont_8, AssignFromStack_m_lstFont_8);
            // This field's name has no lst prefix, unlike the other nine, but it is registered the
            // same way and holds a list of RuntimeAnimatorController.
            field = type.GetField("m_AnimaControl", flag);
            app.RegisterCLRFieldGetter(field, get_m_AnimaControl_9);
            app.RegisterCLRFieldSetter(field, set_m_AnimaControl_9);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_AnimaControl_9, AssignFromStack_m_AnimaControl_9);
        }
        /// <summary>
        /// Returns the list reference stored in the field, so callers share that list and item
        /// changes show up on the AttributeList. The cast throws if o is not an AttributeList.
        /// </summary>
        static object get_m_lstGameObj_0(ref object o)
        {
            return ((global::AttributeList)o).m_lstGameObj;
        }

        /// <summary>
        /// Pushes the field's current list onto the interpreter stack at __ret, with __mStack
        /// holding the managed object, and returns the pointer that PushObject gives back.
        /// </summary>
        static StackObject* CopyToStack_m_lstGameObj_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, ILRuntime.Other.UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::AttributeList)o).m_lstGameObj;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Replaces the whole list. A null v passes the cast and clears the field, while an object
        /// of any other type throws InvalidCastException.
        /// </summary>
        static void set_m_lstGameObj_0(ref object o, object v)
        {
            ((global::AttributeList)o).m_lstGameObj = (System.Collections.Generic.List<UnityEngine.GameObject>)v;
        }

        /// <summary>
        /// Takes the new value from a stack slot instead of an object parameter, converts it and
        /// stores it in the field. The slot pointer is returned unchanged and the slot is not freed
        /// here.
        /// </summary>
        static StackObject* AssignFromStack_m_lstGameObj_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, ILRuntime.Other.UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject turns the slot into a managed object using the domain and __mStack.
            // CheckCLRTypes then adapts it to List<GameObject> before the cast, so a value coming
            // from script code can be stored in this CLR-typed field.
            System.Collections.Generic.List<UnityEngine.GameObject> @m_lstGameObj = (System.Collections.Generic.List<UnityEngine.GameObject>)typeof(System.Collections.Generic.List<UnityEngine.GameObject>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AttributeList)o).m_lstGameObj = @m_lstGameObj;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Follows the same four-method pattern as the GameObject list, here for the UILabel list.
        /// </summary>
        static object get_m_lstLabel_1(ref object o)
        {
            return ((global::AttributeList)o).m_lstLabel;
        }

        /// <summary>
        /// Pushes the current UILabel list reference at __ret and returns PushObject's result.
        /// </summary>
        static StackObject* CopyToStack_m_lstLabel_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, ILRuntime.Other.UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::AttributeList)o).m_lstLabel;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Casts v straight to List&lt;UILabel&gt; with no CheckCLRTypes step, so v must already be
        /// that CLR type or null.
        /// </summary>
        static void set_m_lstLabel_1(ref object o, object v)
        {
            ((global::AttributeList)o).m_lstLabel = (System.Collections.Generic.List<global::UILabel>)v;
        }

        /// <summary>
        /// Stack-side setter for the UILabel list. Like every AssignFromStack method here, it
        /// returns ptr_of_this_method as it came in.
        /// </summary>
        static StackObject* AssignFromStack_m_lstLabel_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, ILRuntime.Other.UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.List<global::UILabel> @m_lstLabel = (System.Collections.Generic.List<global::UILabel>)typeof(System.Collections.Generic.List<global::UILabel>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AttributeList)o).m_lstLabel = @m_lstLabel;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the current sprite list itself, not a snapshot of its items.
        /// </summary>
        static object get_m_lstSprite_2(ref object o)
        {
            return ((global::AttributeList)o).m_lstSprite;
        }

        static StackObject* CopyToStack_m_lstSprite_2(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, ILRuntime.Other.UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::AttributeList)o).m_lstSprite;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Assigning a null v leaves the field with no list at all rather than an empty one, so
        /// later reads through the getter return null.
        /// </summary>
        static void set_m_lstSprite_2(ref object o, object v)
        {
            ((global::AttributeList)o).m_lstSprite = (System.Collections.Generic.List<global::UISprite>)v;
        }

        static StackObject* AssignFromStack_m_lstSprite_2(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, ILRuntime.Other.UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // CheckCLRTypes runs before the explicit cast, so the cast sees a value already
            // adapted to List<UISprite>.
            System.Collections.Generic.List<global::UISprite> @m_lstSprite = (System.Collections.Generic.List<global::UISprite>)typeof(System.Collections.Generic.List<global::UISprite>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AttributeList)o).m_lstSprite = @m_lstSprite;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the UITexture list held by the field, shared with the AttributeList.
        /// </summary>
        static object get_m_lstTexture_3(ref object o)
        {
            return ((global::AttributeList)o).m_lstTexture;
        }

        static StackObject* CopyToStack_m_lstTexture_3(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, ILRuntime.Other.UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::AttributeList)o).m_lstTexture;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Replaces the texture list reference. The items of the old list are not touched.
        /// </summary>
        static void set_m_lstTexture_3(ref object o, object v)
        {
            ((global::AttributeList)o).m_lstTexture = (System.Collections.Generic.List<global::UITexture>)v;
        }

        static StackObject* AssignFromStack_m_lstTexture_3(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, ILRuntime.Other.UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Converts the stack slot into a List<UITexture> the same way as the other stack
            // setters, then overwrites the field.
            System.Collections.Generic.List<global::UITexture> @m_lstTexture = (System.Collections.Generic.List<global::UITexture>)typeof(System.Collections.Generic.List<global::UITexture>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AttributeList)o).m_lstTexture = @m_lstTexture;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the UIButton list held by the field.
        /// </summary>
        static object get_m_lstUIButton_4(ref object o)
        {
            return ((global::AttributeList)o).m_lstUIButton;
        }

        static StackObject* CopyToStack_m_lstUIButton_4(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, ILRuntime.Other.UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::AttributeList)o).m_lstUIButton;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Casts v to List&lt;UIButton&gt;. A list typed for another component class fails this
        /// cast even if its items are buttons.
        /// </summary>
        static void set_m_lstUIButton_4(ref object o, object v)
        {
            ((global::AttributeList)o).m_lstUIButton = (System.Collections.Generic.List<global::UIButton>)v;
        }

        static StackObject* AssignFromStack_m_lstUIButton_4(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, ILRuntime.Other.UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Converts the slot into List<UIButton> and stores it, replacing whatever list the
            // field held.
            System.Collections.Generic.List<global::UIButton> @m_lstUIButton = (System.Collections.Generic.List<global::UIButton>)typeof(System.Collections.Generic.List<global::UIButton>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AttributeList)o).m_lstUIButton = @m_lstUIButton;
            return ptr_of_this_method;
        }

        /// <summary>
        /// The list is a reference type even though its items are ints, so the getter hands out the
        /// shared list and no item is boxed on the way.
        /// </summary>
        static object get_m_lstIntValue_5(ref object o)
        {
            return ((global::AttributeList)o).m_lstIntValue;
        }

        static StackObject* CopyToStack_m_lstIntValue_5(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, ILRuntime.Other.UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::AttributeList)o).m_lstIntValue;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The cast must be to List&lt;int&gt; exactly. A List&lt;long&gt; or an int[] in v throws
        /// InvalidCastException, because an explicit cast from object does not convert element
        /// types.
        /// </summary>
        static void set_m_lstIntValue_5(ref object o, object v)
        {
            ((global::AttributeList)o).m_lstIntValue = (System.Collections.Generic.List<System.Int32>)v;
        }

        static StackObject* AssignFromStack_m_lstIntValue_5(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, ILRuntime.Other.UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // CheckCLRTypes adapts the slot's value to List<int> before it replaces the field.
            System.Collections.Generic.List<System.Int32> @m_lstIntValue = (System.Collections.Generic.List<System.Int32>)typeof(System.Collections.Generic.List<System.Int32>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AttributeList)o).m_lstIntValue = @m_lstIntValue;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the AnimationCurve list held by the field.
        /// </summary>
        static object get_m_lstAnimCurve_6(ref object o)
        {
            return ((global::AttributeList)o).m_lstAnimCurve;
        }

        static StackObject* CopyToStack_m_lstAnimCurve_6(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, ILRuntime.Other.UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::AttributeList)o).m_lstAnimCurve;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Replaces the AnimationCurve list reference held by the field.
        /// </summary>
        static void set_m_lstAnimCurve_6(ref object o, object v)
        {
            ((global::AttributeList)o).m_lstAnimCurve = (System.Collections.Generic.List<UnityEngine.AnimationCurve>)v;
        }

        static StackObject* AssignFromStack_m_lstAnimCurve_6(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, ILRuntime.Other.UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.List<UnityEngine.AnimationCurve> @m_lstAnimCurve = (System.Collections.Generic.List<UnityEngine.AnimationCurve>)typeof(System.Collections.Generic.List<UnityEngine.AnimationCurve>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AttributeList)o).m_lstAnimCurve = @m_lstAnimCurve;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the List&lt;float&gt; held by the field.
        /// </summary>
        static object get_m_lstFloatValue_7(ref object o)
        {
            return ((global::AttributeList)o).m_lstFloatValue;
        }

        static StackObject* CopyToStack_m_lstFloatValue_7(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, ILRuntime.Other.UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::AttributeList)o).m_lstFloatValue;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Only a List&lt;float&gt; or null passes this cast, so a List&lt;double&gt; from script
        /// code is rejected here.
        /// </summary>
        static void set_m_lstFloatValue_7(ref object o, object v)
        {
            ((global::AttributeList)o).m_lstFloatValue = (System.Collections.Generic.List<System.Single>)v;
        }

        static StackObject* AssignFromStack_m_lstFloatValue_7(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, ILRuntime.Other.UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Converts the slot into List<float> before storing it, following the same steps as
            // the other stack setters.
            System.Collections.Generic.List<System.Single> @m_lstFloatValue = (System.Collections.Generic.List<System.Single>)typeof(System.Collections.Generic.List<System.Single>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AttributeList)o).m_lstFloatValue = @m_lstFloatValue;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the Font list held by the field.
        /// </summary>
        static object get_m_lstFont_8(ref object o)
        {
            return ((global::AttributeList)o).m_lstFont;
        }

        static StackObject* CopyToStack_m_lstFont_8(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, ILRuntime.Other.UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::AttributeList)o).m_lstFont;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Replaces the Font list reference.
        /// </summary>
        static void set_m_lstFont_8(ref object o, object v)
        {
            ((global::AttributeList)o).m_lstFont = (System.Collections.Generic.List<UnityEngine.Font>)v;
        }

        static StackObject* AssignFromStack_m_lstFont_8(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, ILRuntime.Other.UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.List<UnityEngine.Font> @m_lstFont = (System.Collections.Generic.List<UnityEngine.Font>)typeof(System.Collections.Generic.List<UnityEngine.Font>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AttributeList)o).m_lstFont = @m_lstFont;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the RuntimeAnimatorController list held by this last field.
        /// </summary>
        static object get_m_AnimaControl_9(ref object o)
        {
            return ((global::AttributeList)o).m_AnimaControl;
        }

        static StackObject* CopyToStack_m_AnimaControl_9(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, ILRuntime.Other.UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::AttributeList)o).m_AnimaControl;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Replaces the controller list reference. A null v clears the field.
        /// </summary>
        static void set_m_AnimaControl_9(ref object o, object v)
        {
            ((global::AttributeList)o).m_AnimaControl = (System.Collections.Generic.List<UnityEngine.RuntimeAnimatorController>)v;
        }

        static StackObject* AssignFromStack_m_AnimaControl_9(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, ILRuntime.Other.UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Converts the slot into List<RuntimeAnimatorController>, stores it, and leaves the
            // slot itself for the caller to handle.
            System.Collections.Generic.List<UnityEngine.RuntimeAnimatorController> @m_AnimaControl = (System.Collections.Generic.List<UnityEngine.RuntimeAnimatorController>)typeof(System.Collections.Generic.List<UnityEngine.RuntimeAnimatorController>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AttributeList)o).m_AnimaControl = @m_AnimaControl;
            return ptr_of_this_method;
        }
    }
}
