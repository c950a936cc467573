/*
 * Exposes the host SoundClipParam type to interpreted script code by registering its four fields
 * and two constructors with the interpreter's AppDomain. Register resolves each member once by
 * reflection and pairs it with the static delegates below. Getters and setters work on a boxed
 * object o that they cast to SoundClipParam. The CopyToStack/AssignFromStack pair instead moves
 * the value straight between the field and an interpreter stack slot, with no boxing.
 */
using System;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Other;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    [Beebyte.Obfuscator.Skip]
    unsafe partial class SoundClipParam_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // NonPublic and Static are included so the lookups also find non-public members;
            // GetField returns null if a name below no longer matches a field.
            BindingFlags flag = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
            MethodBase method;
            FieldInfo field;
            System.Type[] args;
            Type type = typeof(global::SoundClipParam);
            // The same FieldInfo keys all three registrations for a field, so the getter, setter
            // and stack pair stay tied to one member.
            field = type.GetField("m_clipID", flag);
            app.RegisterCLRFieldGetter(field, get_m_clipID_0);
            app.RegisterCLRFieldSetter(field, set_m_clipID_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_clipID_0, AssignFromStack_m_clipID_0);
            field = type.GetField("m_fadeOutTime", flag);
            app.RegisterCLRFieldGetter(field, get_m_fadeOutTime_1);
            app.RegisterCLRFieldSetter(field, set_m_fadeOutTime_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_fadeOutTime_1, AssignFromStack_m_fadeOutTime_1);
            field = type.GetField("m_fadeInTime", flag);
            app.RegisterCLRFieldGetter(field, get_m_fadeInTime_2);
            app.RegisterCLRFieldSetter(field, set_m_fadeInTime_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_fadeInTime_2, AssignFromStack_m_fadeInTime_2);
            field = type.GetField("m_volumeFactor", flag);
            app.RegisterCLRFieldGetter(field, get_m_volumeFactor_3);
            app.RegisterCLRFieldSetter(field, set_m_volumeFactor_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_volumeFactor_3, AssignFromStack_m_volumeFactor_3);

            // GetConstructor matches parameter types exactly and in order, so this picks only the
            // (int, float, float) overload.
            args = new Type[] { typeof(System.Int32), typeof(System.Single), typeof(System.Single) };
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
            // This picks the overload that takes a single float.
            args = new Type[] { typeof(System.Single) };
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_1);
        }


        static object get_m_clipID_0(ref object o)
        {
            return ((global::SoundClipParam)o).m_clipID;
        }

        /// <summary>
        /// The int is written into the slot's Value tagged as Integer, and the pointer to the next
        /// slot is returned; for m_clipID 7 the slot holds Integer 7 and the stack grows by one.
        /// </summary>
        static StackObject* CopyToStack_m_clipID_0(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::SoundClipParam)o).m_clipID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// Unboxing needs a boxed Int32 exactly; a boxed long or short throws InvalidCastException.
        /// </summary>
        static void set_m_clipID_0(ref object o, object v)
        {
            ((global::SoundClipParam)o).m_clipID = (System.Int32)v;
        }
        /// <summary>
        /// The slot's Value is read as the int, and the same pointer is returned because the slot
        /// is only read, not pushed.
        /// </summary>
        static StackObject* AssignFromStack_m_clipID_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var result_of_this_method = ptr_of_this_method->Value;
            ((global::SoundClipParam)o).m_clipID = result_of_this_method;
            return ptr_of_this_method;
        }
        static object get_m_fadeOutTime_1(ref object o)
        {
            return ((global::SoundClipParam)o).m_fadeOutTime;
        }
        /// <summary>
        /// v must be a boxed Single; a boxed double fails the unboxing cast.
        /// </summary>
        static void set_m_fadeOutTime_1(ref object o, object v)
        {
            ((global::SoundClipParam)o).m_fadeOutTime = (System.Single)v;
        }
        static object get_m_fadeInTime_2(ref object o)
        {
            return ((global::SoundClipParam)o).m_fadeInTime;
        }
        static void set_m_fadeInTime_2(ref object o, object v)
        {
            ((global::SoundClipParam)o).m_fadeInTime = (System.Single)v;
        }
        static object get_m_volumeFactor_3(ref object o)
        {
            return ((global::SoundClipParam)o).m_volumeFactor;
        }
        static void set_m_volumeFactor_3(ref object o, object v)
        {
            ((global::SoundClipParam)o).m_volumeFactor = (System.Single)v;
        }
    }
}
