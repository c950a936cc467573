/*
 * Exposes the host SoundClip type to interpreted script code by registering its Audioclip
 * property, twelve fields and parameterless constructor with the interpreter's AppDomain. The
 * property accessors and the constructor are redirected to methods that work directly on the
 * interpreter stack. These methods read arguments below __esp, free those slots, call the real
 * member and return the new stack top. Field getters and setters cast the boxed object o. The
 * CopyToStack/AssignFromStack pairs move values through stack slots instead. Bools travel as
 * Integer 1 or 0, ints and shorts in the slot's Value, and strings and other references through
 * the managed object list __mStack.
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
    unsafe partial class SoundClip_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
            MethodBase method;
            FieldInfo field;
            System.Type[] args;
            Type type = typeof(global::SoundClip);
            // The property is found by its compiled accessor name; set_Audioclip takes one
            // AudioClip, so the argument types select it.
            args = new Type[] { typeof(UnityEngine.AudioClip) };
            method = type.GetMethod("set_Audioclip", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_Audioclip_0);

            // An empty type array matches the getter, which takes no parameters.
            args = new Type[]{};
            method = type.GetMethod("get_Audioclip", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_Audioclip_1);

            // Each field is registered three times against the same FieldInfo: boxed get, boxed
            // set, and the stack copy/assign pair.
            field = type.GetField("m_LastActiveTime", flag);
            app.RegisterCLRFieldGetter(field, get_m_LastActiveTime_0);
            app.RegisterCLRFieldSetter(field, set_m_LastActiveTime_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_LastActiveTime_0, AssignFromStack_m_LastActiveTime_0);
            field = type.GetField("m_delay", flag);
            app.RegisterCLRFieldGetter(field, get_m_delay_1);
            app.RegisterCLRFieldSetter(field, set_m_delay_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_delay_1, AssignFromStack_m_delay_1);
            field = type.GetField("m_minDistance", flag);
            app.RegisterCLRFieldGetter(field, get_m_minDistance_2);
            app.RegisterCLRFieldSetter(field, set_m_minDistance_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_minDistance_2, AssignFromStack_m_minDistance_2);
            field = type.GetField("m_panLevel", flag);
            app.RegisterCLRFieldGetter(field, get_m_panLevel_3);
            app.RegisterCLRFieldSetter(field, set_m_panLevel_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_panLevel_3, AssignFromStack_m_panLevel_3);
            field = type.GetField("m_spread", flag);
            app.RegisterCLRFieldGetter(field, get_m_spread_4);
            app.RegisterCLRFieldSetter(field, set_m_spread_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_spread_4, AssignFromStack_m_spread_4);
            field = type.GetField("m_volume", flag);
            app.RegisterCLRFieldGetter(field, get_m_volume_5);
            app.RegisterCLRFieldSetter(field, set_m_volume_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_volume_5, AssignFromStack_m_volume_5);
            field = type.GetField("m_isLoop", flag);
            app.RegisterCLRFieldGetter(field, get_m_isLoop_6);
            app.RegisterCLRFieldSetter(field, set_m_isLoop_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_isLoop_6, AssignFromStack_m_isLoop_6);
            field = type.GetField("m_path", flag);
            app.RegisterCLRFieldGetter(field, get_m_path_7);
            app.RegisterCLRFieldSetter(field, set_m_path_7);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_path_7, AssignFromStack_m_path_7);
            field = type.GetField("m_uID", flag);
            app.RegisterCLRFieldGetter(field, get_m_uID_8);
            app.RegisterCLRFieldSetter(field, set_m_uID_8);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_uID_8, AssignFromStack_m_uID_8);
            field = type.GetField("m_curMaxPlayingCount", flag);
            app.RegisterCLRFieldGetter(field, get_m_curMaxPlayingCount_9);
            app.RegisterCLRFieldSetter(field, set_m_curMaxPlayingCount_9);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_curMaxPlayingCount_9, AssignFromStack_m_curMaxPlayingCount_9);
            field = type.GetField("m_IsSceneBGM", flag);
            app.RegisterCLRFieldGetter(field, get_m_IsSceneBGM_10);
            app.RegisterCLRFieldSetter(field, set_m_IsSceneBGM_10);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_IsSceneBGM_10, AssignFromStack_m_IsSceneBGM_10);
            field = type.GetField("m_priority", flag);
            app.RegisterCLRFieldGetter(field, get_m_priority_11);
            app.RegisterCLRFieldSetter(field, set_m_priority_11);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_priority_11, AssignFromStack_m_priority_11);

            // An empty argument list selects the parameterless constructor that Ctor_0 replaces.
            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }


        /// <summary>
        /// The caller pushes the instance first and then the value, so the value sits at __esp-1
        /// and the instance at __esp-2. __ret is __esp-2, so returning it pops both slots and
        /// pushes nothing, which matches a void setter.
        /// </summary>
        static StackObject* set_Audioclip_0(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // ToObject turns the slot into a managed object (references live in __mStack), and
            // CheckCLRTypes converts it to AudioClip before the cast. The slot is freed once its
            // value has been taken out.
            UnityEngine.AudioClip @value = (UnityEngine.AudioClip)typeof(UnityEngine.AudioClip).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            // The instance is read after the argument because it lies deeper in the stack.
            global::SoundClip instance_of_this_method = (global::SoundClip)typeof(global::SoundClip).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // A null instance throws NullReferenceException here, after both slots have already
            // been freed.
            instance_of_this_method.Audioclip = value;

            return __ret;
        }

        /// <summary>
        /// The only argument is the instance at __esp-1. __ret is that same slot, so the result
        /// replaces the instance and the stack height does not change.
        /// </summary>
        static StackObject* get_Audioclip_1(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::SoundClip instance_of_this_method = (global::SoundClip)typeof(global::SoundClip).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.Audioclip;

            // PushObject stores the AudioClip reference through __mStack at __ret and returns the
            // slot after it.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


        static object get_m_LastActiveTime_0(ref object o)
        {
            return ((global::SoundClip)o).m_LastActiveTime;
        }
        /// <summary>
        /// v must be a boxed Single; other numeric boxes fail the unboxing cast.
        /// </summary>
        static void set_m_LastActiveTime_0(ref object o, object v)
        {
            ((global::SoundClip)o).m_LastActiveTime = (System.Single)v;
        }
        static object get_m_delay_1(ref object o)
        {
            return ((global::SoundClip)o).m_delay;
        }
        static void set_m_delay_1(ref object o, object v)
        {
            ((global::SoundClip)o).m_delay = (System.Single)v;
        }
        static object get_m_minDistance_2(ref object o)
        {
            return ((global::SoundClip)o).m_minDistance;
        }
        static void set_m_minDistance_2(ref object o, object v)
        {
            ((global::SoundClip)o).m_minDistance = (System.Single)v;
        }
        static object get_m_panLevel_3(ref object o)
        {
            return ((global::SoundClip)o).m_panLevel;
        }
        static void set_m_panLevel_3(ref object o, object v)
        {
            ((global::SoundClip)o).m_panLevel = (System.Single)v;
        }
        static object get_m_spread_4(ref object o)
        {
            return ((global::SoundClip)o).m_spread;
        }
        static void set_m_spread_4(ref object o, object v)
        {
            ((global::SoundClip)o).m_spread = (System.Single)v;
        }
        static object get_m_volume_5(ref object o)
        {
            return ((global::SoundClip)o).m_volume;
        }
        static void set_m_volume_5(ref object o, object v)
        {
            ((global::SoundClip)o).m_volume = (System.Single)v;
        }
        static object get_m_isLoop_6(ref object o)
        {
            return ((global::SoundClip)o).m_isLoop;
        }

        /// <summary>
        /// The bool is stored as an Integer slot, 1 for true and 0 for false, and the stack grows
        /// by one slot.
        /// </summary>
        static StackObject* CopyToStack_m_isLoop_6(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::SoundClip)o).m_isLoop;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }
        /// <summary>
        /// v must be a boxed Boolean; a boxed int such as 1 throws InvalidCastException.
        /// </summary>
        static void set_m_isLoop_6(ref object o, object v)
        {
            ((global::SoundClip)o).m_isLoop = (System.Boolean)v;
        }
        static StackObject* AssignFromStack_m_isLoop_6(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Only a slot value of exactly 1 reads as true; 0, 2 or any other value sets the field
            // to false.
            var result_of_this_method = ptr_of_this_method->Value == 1;
            ((global::SoundClip)o).m_isLoop = result_of_this_method;
            return ptr_of_this_method;
        }

        static object get_m_path_7(ref object o)
        {
            return ((global::SoundClip)o).m_path;
        }

        /// <summary>
        /// A string is a reference, so it goes through PushObject into __mStack rather than into
        /// the slot's Value.
        /// </summary>
        static StackObject* CopyToStack_m_path_7(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::SoundClip)o).m_path;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        static void set_m_path_7(ref object o, object v)
        {
            ((global::SoundClip)o).m_path = (System.String)v;
        }
        static StackObject* AssignFromStack_m_path_7(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject fetches the referenced object and CheckCLRTypes converts it to string; the
            // slot pointer is returned unchanged because nothing is pushed.
            var result_of_this_method = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::SoundClip)o).m_path = result_of_this_method;
            return ptr_of_this_method;
        }
        static object get_m_uID_8(ref object o)
        {
            return ((global::SoundClip)o).m_uID;
        }

        /// <summary>
        /// m_uID is written as an Integer, so uID 42 becomes Value 42 in the slot.
        /// </summary>
        static StackObject* CopyToStack_m_uID_8(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::SoundClip)o).m_uID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// v must be a boxed Int32 exactly.
        /// </summary>
        static void set_m_uID_8(ref object o, object v)
        {
            ((global::SoundClip)o).m_uID = (System.Int32)v;
        }
        static StackObject* AssignFromStack_m_uID_8(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var result_of_this_method = ptr_of_this_method->Value;
            ((global::SoundClip)o).m_uID = result_of_this_method;
            return ptr_of_this_method;
        }
        static object get_m_curMaxPlayingCount_9(ref object o)
        {
            return ((global::SoundClip)o).m_curMaxPlayingCount;
        }

        /// <summary>
        /// Same Integer layout as m_uID; a count of 3 occupies one slot with Value 3.
        /// </summary>
        static StackObject* CopyToStack_m_curMaxPlayingCount_9(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::SoundClip)o).m_curMaxPlayingCount;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_m_curMaxPlayingCount_9(ref object o, object v)
        {
            ((global::SoundClip)o).m_curMaxPlayingCount = (System.Int32)v;
        }
        static StackObject* AssignFromStack_m_curMaxPlayingCount_9(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var result_of_this_method = ptr_of_this_method->Value;
            ((global::SoundClip)o).m_curMaxPlayingCount = result_of_this_method;
            return ptr_of_this_method;
        }

        static object get_m_IsSceneBGM_10(ref object o)
        {
            return ((global::SoundClip)o).m_IsSceneBGM;
        }

        /// <summary>
        /// The same 1/0 Integer encoding as m_isLoop.
        /// </summary>
        static StackObject* CopyToStack_m_IsSceneBGM_10(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::SoundClip)o).m_IsSceneBGM;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }
        static void set_m_IsSceneBGM_10(ref object o, object v)
        {
            ((global::SoundClip)o).m_IsSceneBGM = (System.Boolean)v;
        }
        static StackObject* AssignFromStack_m_IsSceneBGM_10(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // As with m_isLoop, any value other than 1 gives false.
            var result_of_this_method = ptr_of_this_method->Value == 1;
            ((global::SoundClip)o).m_IsSceneBGM = result_of_this_method;
            return ptr_of_this_method;
        }
        static object get_m_priority_11(ref object o)
        {
            return ((global::SoundClip)o).m_priority;
        }

        /// <summary>
        /// The Int16 field is widened to int for the slot, so -5 is stored as -5 with no change of
        /// value.
        /// </summary>
        static StackObject* CopyToStack_m_priority_11(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::SoundClip)o).m_priority;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// v must be a boxed Int16; a boxed int, even a small one, fails the unboxing cast.
        /// </summary>
        static void set_m_priority_11(ref object o, object v)
        {
            ((global::SoundClip)o).m_priority = (System.Int16)v;
        }
        static StackObject* AssignFromStack_m_priority_11(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The int slot value is narrowed to Int16; in an unchecked context 70000 wraps to 4464
            // (70000 - 65536), while values from -32768 to 32767 pass unchanged.
            var result_of_this_method = (System.Int16)ptr_of_this_method->Value;
            ((global::SoundClip)o).m_priority = result_of_this_method;
            return ptr_of_this_method;
        }


        /// <summary>
        /// The constructor takes no arguments, so nothing is popped.
        /// </summary>
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Minus by 0 leaves __ret at __esp, so the new object lands in the next free slot and
            // the stack grows by one.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            // A new host SoundClip is created directly, and PushObject places its reference in
            // __mStack at __ret.
            var result_of_this_method = new global::SoundClip();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
    }
}
