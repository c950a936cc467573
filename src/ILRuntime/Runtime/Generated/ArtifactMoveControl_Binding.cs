/*
 * Routes calls that interpreted script code makes on the native ArtifactMoveControl type straight
 * to native code, so they skip reflection-based invocation. Register looks up each instance
 * method, property accessor, public field and the parameterless constructor by exact signature and
 * hands the interpreter a static handler for each. Every method handler follows the same stack
 * protocol: it reads arguments from the slots just below the stack top (last argument nearest the
 * top, the instance below them), releases the managed slots it used, calls the real member, and
 * returns the slot where the caller's stack should now end. Field handlers come in two pairs:
 * boxed object getters and setters, and stack-based copy and assign helpers that move values in
 * and out of interpreter slots without boxing.
 */
using System;
using System.Reflection;
using ILRuntime.Other;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    [Beebyte.Obfuscator.Skip]
    unsafe partial class ArtifactMoveControl_Binding
    {
        /// <summary>
        /// Must run once against the AppDomain before any script code that touches
        /// ArtifactMoveControl runs; lookups are by name plus exact parameter types, so renaming a
        /// member or changing a signature on the native class breaks the matching registration
        /// here.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits lookups to members declared on ArtifactMoveControl itself, so
            // inherited members are not picked up; Public with both Static and Instance covers
            // every public member kind.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::ArtifactMoveControl);
            // Each args array gives the exact parameter list, which picks one overload when the
            // name is shared; an empty array selects the parameterless form, such as a property
            // getter.
            args = new Type[]{typeof(UnityEngine.GameObject)};
            method = type.GetMethod("SetObj", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetObj_0);
            args = new Type[]{typeof(System.Boolean)};
            method = type.GetMethod("SetActiveMove", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetActiveMove_1);
            args = new Type[]{typeof(System.Boolean)};
            method = type.GetMethod("SetPosition", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetPosition_2);
            args = new Type[]{typeof(System.Boolean), typeof(System.Single)};
            method = type.GetMethod("SetGray", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetGray_3);
            args = new Type[]{};
            method = type.GetMethod("get_ArtifactObj", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_ArtifactObj_4);
            args = new Type[]{};
            method = type.GetMethod("Update", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Update_5);
            args = new Type[]{typeof(UnityEngine.GameObject)};
            method = type.GetMethod("set_ArtifactObj", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_ArtifactObj_6);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("Init", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Init_7);
            args = new Type[]{typeof(System.Boolean)};
            method = type.GetMethod("SetModelState", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetModelState_8);
            args = new Type[]{};
            method = type.GetMethod("StartActive", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, StartActive_9);
            args = new Type[]{typeof(System.Boolean)};
            method = type.GetMethod("SetEffectDisappear", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetEffectDisappear_10);
            args = new Type[]{};
            method = type.GetMethod("SetUnLockMove", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetUnLockMove_11);
            args = new Type[]{};
            method = type.GetMethod("ChangeAnima", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, ChangeAnima_12);

            // Fields get three registrations each: a boxed getter and setter pair, plus a
            // stack-level pair that reads or writes interpreter slots directly for value fields
            // such as the integers and booleans below.
            field = type.GetField("ModelObj", flag);
            app.RegisterCLRFieldGetter(field, get_ModelObj_0);
            app.RegisterCLRFieldSetter(field, set_ModelObj_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_ModelObj_0, AssignFromStack_ModelObj_0);
            field = type.GetField("m_DataId", flag);
            app.RegisterCLRFieldGetter(field, get_m_DataId_1);
            app.RegisterCLRFieldSetter(field, set_m_DataId_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_DataId_1, AssignFromStack_m_DataId_1);
            field = type.GetField("CurId", flag);
            app.RegisterCLRFieldGetter(field, get_CurId_2);
            app.RegisterCLRFieldSetter(field, set_CurId_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_CurId_2, AssignFromStack_CurId_2);
            field = type.GetField("IsArtifactActivated", flag);
            app.RegisterCLRFieldGetter(field, get_IsArtifactActivated_3);
            app.RegisterCLRFieldSetter(field, set_IsArtifactActivated_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_IsArtifactActivated_3, AssignFromStack_IsArtifactActivated_3);
            field = type.GetField("IsInited", flag);
            app.RegisterCLRFieldGetter(field, get_IsInited_4);
            app.RegisterCLRFieldSetter(field, set_IsInited_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_IsInited_4, AssignFromStack_IsInited_4);


            // An empty type array asks GetConstructor for the public parameterless constructor,
            // which Ctor_0 then serves when script code creates the object.
            args = new Type[0];
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);

        }


        /// <summary>
        /// Handles SetObj(GameObject): two slots are consumed, the instance at esp-2 and the
        /// argument at esp-1.
        /// </summary>
        static StackObject* SetObj_0(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // With one argument plus the instance, the call's frame starts two slots below esp;
            // returning this pointer pops both slots and leaves no return value, matching the void
            // method.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            // Arguments are read from the top down, so the last parameter sits at esp-1 and the
            // instance lies beneath all parameters.
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // ToObject pulls the reference out of the managed object list, and CheckCLRTypes
            // adapts interpreter-side values to the expected native type before the cast.
            UnityEngine.GameObject @obj = (UnityEngine.GameObject)typeof(UnityEngine.GameObject).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Freeing the slot right after reading it releases its hold on the managed object list
            // entry; the value is already held in the local variable.
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::ArtifactMoveControl instance_of_this_method = (global::ArtifactMoveControl)typeof(global::ArtifactMoveControl).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The native call happens only after both slots are read and freed, so any exception
            // thrown here leaves the stack already unwound for this frame.
            instance_of_this_method.SetObj(@obj);

            return __ret;
        }

        /// <summary>
        /// Booleans travel as integers in the slot's Value field, so no managed object is involved
        /// and the argument slot is not freed, unlike object arguments.
        /// </summary>
        static StackObject* SetActiveMove_1(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // Only a Value of exactly 1 becomes true; for example, a slot holding 0 yields false,
            // and so would any other integer.
            System.Boolean @_bool = ptr_of_this_method->Value == 1;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::ArtifactMoveControl instance_of_this_method = (global::ArtifactMoveControl)typeof(global::ArtifactMoveControl).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.SetActiveMove(@_bool);

            return __ret;
        }

        /// <summary>
        /// Same layout as SetActiveMove_1: a boolean at esp-1 read by value, and the instance at
        /// esp-2.
        /// </summary>
        static StackObject* SetPosition_2(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Boolean _bool = ptr_of_this_method->Value == 1;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::ArtifactMoveControl instance_of_this_method = (global::ArtifactMoveControl)typeof(global::ArtifactMoveControl).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.SetPosition(_bool);

            return __ret;
        }

        /// <summary>
        /// Property getter for ArtifactObj: only the instance is on the stack, so the frame is a
        /// single slot.
        /// </summary>
        static StackObject* get_ArtifactObj_4(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The result overwrites the instance slot at esp-1, which becomes the return slot.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::ArtifactMoveControl instance_of_this_method = (global::ArtifactMoveControl)typeof(global::ArtifactMoveControl).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.ArtifactObj;

            // PushObject stores the GameObject in the return slot, through the managed list for
            // references, and returns the pointer one past it, so the caller's stack grows by
            // exactly one value.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Forwards the interpreter's call of Update to the native instance; with no arguments, the
        /// only slot consumed is the instance at esp-1.
        /// </summary>
        static StackObject* Update_5(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::ArtifactMoveControl instance_of_this_method = (global::ArtifactMoveControl)typeof(global::ArtifactMoveControl).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.Update();

            return __ret;
        }

        /// <summary>
        /// Property setter: the new value at esp-1 is read before the instance at esp-2, and both
        /// are freed before assignment; nothing is pushed back.
        /// </summary>
        static StackObject* set_ArtifactObj_6(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            UnityEngine.GameObject @value = (UnityEngine.GameObject)typeof(UnityEngine.GameObject).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::ArtifactMoveControl instance_of_this_method = (global::ArtifactMoveControl)typeof(global::ArtifactMoveControl).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.ArtifactObj = @value;

            return __ret;
        }

        /// <summary>
        /// Integer argument: the value comes straight from the slot's Value field, so no conversion
        /// or freeing is needed for it.
        /// </summary>
        static StackObject* Init_7(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // Value holds the 32-bit integer as pushed by the interpreter; for example, a script
            // calling Init(5) leaves 5 here.
            System.Int32 id = ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::ArtifactMoveControl instance_of_this_method = (global::ArtifactMoveControl)typeof(global::ArtifactMoveControl).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.Init(id);

            return __ret;
        }

        /// <summary>
        /// Same shape as the other single-boolean handlers: the visible flag is read as Value == 1,
        /// then the instance is fetched and freed.
        /// </summary>
        static StackObject* SetModelState_8(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Boolean visible = ptr_of_this_method->Value == 1;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::ArtifactMoveControl instance_of_this_method = (global::ArtifactMoveControl)typeof(global::ArtifactMoveControl).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.SetModelState(visible);

            return __ret;
        }

        /// <summary>
        /// No-argument instance call: the frame is just the instance slot, and returning esp-1
        /// removes it.
        /// </summary>
        static StackObject* StartActive_9(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::ArtifactMoveControl instance_of_this_method = (global::ArtifactMoveControl)typeof(global::ArtifactMoveControl).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.StartActive();

            return __ret;
        }

        /// <summary>
        /// Reads the boolean argument by value from esp-1 and the instance from esp-2, then pops
        /// both.
        /// </summary>
        static StackObject* SetEffectDisappear_10(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Boolean _isUpdate = ptr_of_this_method->Value == 1;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::ArtifactMoveControl instance_of_this_method = (global::ArtifactMoveControl)typeof(global::ArtifactMoveControl).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.SetEffectDisappear(_isUpdate);

            return __ret;
        }

        /// <summary>
        /// Parameterless instance call with the same single-slot frame as StartActive_9.
        /// </summary>
        static StackObject* SetUnLockMove_11(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::ArtifactMoveControl instance_of_this_method = (global::ArtifactMoveControl)typeof(global::ArtifactMoveControl).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.SetUnLockMove();

            return __ret;
        }

        /// <summary>
        /// Parameterless instance call; pops only the instance slot and pushes nothing.
        /// </summary>
        static StackObject* ChangeAnima_12(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::ArtifactMoveControl instance_of_this_method = (global::ArtifactMoveControl)typeof(global::ArtifactMoveControl).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.ChangeAnima();

            return __ret;
        }


        /// <summary>
        /// Boxed getter used when the interpreter reads the field through an object reference; o
        /// must be an ArtifactMoveControl or the cast throws.
        /// </summary>
        static object get_ModelObj_0(ref object o)
        {
            return ((global::ArtifactMoveControl)o).ModelObj;
        }

        /// <summary>
        /// Writes the field's current value into the slot at __ret and returns the next free slot,
        /// so callers can chain further pushes.
        /// </summary>
        static StackObject* CopyToStack_ModelObj_0(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::ArtifactMoveControl)o).ModelObj;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Boxed setter; v must be a GameObject or null, since the cast rejects any other type.
        /// </summary>
        static void set_ModelObj_0(ref object o, object v)
        {
            ((global::ArtifactMoveControl)o).ModelObj = (UnityEngine.GameObject)v;
        }

        /// <summary>
        /// Reads the new value from the given slot and stores it into the field; unlike the method
        /// handlers it does not free the slot, so ownership of that slot stays with the caller.
        /// </summary>
        static StackObject* AssignFromStack_ModelObj_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            UnityEngine.GameObject @ModelObj = (UnityEngine.GameObject)typeof(UnityEngine.GameObject).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::ArtifactMoveControl)o).ModelObj = @ModelObj;
            // Returns the same slot pointer it was given, so the caller decides how far to move
            // the stack after assignment.
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed getter for the integer field; the result is boxed into an object for the caller.
        /// </summary>
        static object get_m_DataId_1(ref object o)
        {
            return ((global::ArtifactMoveControl)o).m_DataId;
        }

        /// <summary>
        /// Integer fields skip the managed list: the slot is tagged as Integer and the number is
        /// stored inline in Value.
        /// </summary>
        static StackObject* CopyToStack_m_DataId_1(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::ArtifactMoveControl)o).m_DataId;
            // The tag must be set along with Value so later reads treat the slot as a plain
            // integer rather than an object index.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            // Advancing by one slot marks the value as pushed, mirroring what PushObject returns
            // for references.
            return __ret + 1;
        }

        /// <summary>
        /// Unboxing cast: v must be a boxed Int32, since a boxed value of another numeric type will
        /// not unbox to int.
        /// </summary>
        static void set_m_DataId_1(ref object o, object v)
        {
            ((global::ArtifactMoveControl)o).m_DataId = (System.Int32)v;
        }

        /// <summary>
        /// Reads the integer inline from the slot's Value; no managed object lookup is involved.
        /// </summary>
        static StackObject* AssignFromStack_m_DataId_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @m_DataId = ptr_of_this_method->Value;
            ((global::ArtifactMoveControl)o).m_DataId = @m_DataId;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed getter for the integer CurId field.
        /// </summary>
        static object get_CurId_2(ref object o)
        {
            return ((global::ArtifactMoveControl)o).CurId;
        }

        /// <summary>
        /// Same inline integer push as CopyToStack_m_DataId_1: tag as Integer, store in Value,
        /// return the next slot.
        /// </summary>
        static StackObject* CopyToStack_CurId_2(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::ArtifactMoveControl)o).CurId;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_CurId_2(ref object o, object v)
        {
            ((global::ArtifactMoveControl)o).CurId = (System.Int32)v;
        }

        /// <summary>
        /// Stores the slot's inline integer into CurId and leaves the stack pointer unchanged.
        /// </summary>
        static StackObject* AssignFromStack_CurId_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @CurId = ptr_of_this_method->Value;
            ((global::ArtifactMoveControl)o).CurId = @CurId;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed getter for the boolean field, returning true or false boxed as an object.
        /// </summary>
        static object get_IsArtifactActivated_3(ref object o)
        {
            return ((global::ArtifactMoveControl)o).IsArtifactActivated;
        }

        /// <summary>
        /// Booleans are pushed as integers, keeping them in the same slot form that the method
        /// handlers read back with Value == 1.
        /// </summary>
        static StackObject* CopyToStack_IsArtifactActivated_3(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::ArtifactMoveControl)o).IsArtifactActivated;
            __ret->ObjectType = ObjectTypes.Integer;
            // Writes 1 for true and 0 for false, the only two values the readers map back to true
            // and false.
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        static void set_IsArtifactActivated_3(ref object o, object v)
        {
            ((global::ArtifactMoveControl)o).IsArtifactActivated = (System.Boolean)v;
        }

        /// <summary>
        /// Decodes the slot using the same rule as the argument handlers: only Value 1 sets the
        /// field to true.
        /// </summary>
        static StackObject* AssignFromStack_IsArtifactActivated_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Boolean @IsArtifactActivated = ptr_of_this_method->Value == 1;
            ((global::ArtifactMoveControl)o).IsArtifactActivated = @IsArtifactActivated;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed getter for the boolean IsInited field.
        /// </summary>
        static object get_IsInited_4(ref object o)
        {
            return ((global::ArtifactMoveControl)o).IsInited;
        }

        /// <summary>
        /// Pushes IsInited as an Integer slot holding 1 or 0 and returns the following slot.
        /// </summary>
        static StackObject* CopyToStack_IsInited_4(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::ArtifactMoveControl)o).IsInited;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        static void set_IsInited_4(ref object o, object v)
        {
            ((global::ArtifactMoveControl)o).IsInited = (System.Boolean)v;
        }

        /// <summary>
        /// Sets IsInited from the slot's Value, treating only 1 as true, and returns the slot
        /// pointer unchanged.
        /// </summary>
        static StackObject* AssignFromStack_IsInited_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Boolean @IsInited = ptr_of_this_method->Value == 1;
            ((global::ArtifactMoveControl)o).IsInited = @IsInited;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Constructor handler for script code that creates an ArtifactMoveControl through the
        /// interpreter; the instance is built natively.
        /// </summary>
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // With no constructor arguments and no instance yet, the frame is empty, so the new
            // object goes at esp itself.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = new global::ArtifactMoveControl();

            // Pushing the new instance grows the stack by one slot, leaving the reference where
            // the caller expects the result of the object creation.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


    }
}
