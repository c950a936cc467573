/*
 * Lets interpreted script code call UIPageControl's instance methods and read or write its two
 * GameObject fields on the host type. Register looks each member up once by reflection and hands
 * the interpreter a delegate for it, so Register has to run before scripts reach these members.
 * Each method redirection reads arguments from the interpreter stack top down (last argument
 * first, instance last), frees every slot it reads, calls the real method, and returns the pointer
 * where the call's slots began, since none of these methods yield a value. Fields get both a boxed
 * getter and setter and a pair that works directly on stack slots.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using ILRuntime.CLR.Method;
using ILRuntime.Other;

using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    [Beebyte.Obfuscator.SkipAttribute]
    unsafe class UIPageControl_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookup to public members declared on UIPageControl itself,
            // so a method or field inherited from a base type will not match here.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::UIPageControl);
            // The two InitControl overloads are told apart only by this exact parameter type
            // array: one GameObject here, and GameObject plus three EventDelegates below.
            args = new Type[]{typeof(UnityEngine.GameObject)};
            method = type.GetMethod("InitControl", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, InitControl_0);
            args = new Type[]{typeof(UnityEngine.GameObject), typeof(global::EventDelegate), typeof(global::EventDelegate), typeof(global::EventDelegate)};
            method = type.GetMethod("InitControl", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, InitControl_1);
            args = new Type[]{typeof(UIPageControl.CanShowRedPoint)};
            method = type.GetMethod("SetRedPointDel", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetRedPointDel_2);
            // An empty type array selects the parameterless overload of each of these three
            // methods.
            args = new Type[]{};
            method = type.GetMethod("RefreshRedPoint", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, RefreshRedPoint_3);
            args = new Type[]{};
            method = type.GetMethod("SetActive", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetActive_4);
            args = new Type[]{};
            method = type.GetMethod("SetInActive", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetInActive_5);

            // Each field is registered three ways: a boxed getter, a boxed setter, and a
            // copy/assign pair that moves the value straight between the field and a stack slot.
            field = type.GetField("InActiveGo", flag);
            app.RegisterCLRFieldGetter(field, get_InActiveGo_0);
            app.RegisterCLRFieldSetter(field, set_InActiveGo_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_InActiveGo_0, AssignFromStack_InActiveGo_0);
            field = type.GetField("ActiveGo", flag);
            app.RegisterCLRFieldGetter(field, get_ActiveGo_1);
            app.RegisterCLRFieldSetter(field, set_ActiveGo_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_ActiveGo_1, AssignFromStack_ActiveGo_1);

            // Lets script code allocate a UIPageControl array of length s without reflection.
            app.RegisterCLRCreateArrayInstance(type, s => new global::UIPageControl[s]);
        }


        static StackObject* InitControl_0(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Two slots belong to this call, the instance and go, so the returned pointer esp - 2
            // drops both and leaves the stack as it was before the arguments were pushed.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            // The topmost slot (esp - 1) holds the last argument.
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            UnityEngine.GameObject go = (UnityEngine.GameObject)typeof(UnityEngine.GameObject).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            // The instance sits below all arguments; if it is null, the call below throws a
            // NullReferenceException.
            global::UIPageControl instance_of_this_method = (global::UIPageControl)typeof(global::UIPageControl).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.InitControl(go);

            return __ret;
        }

        static StackObject* InitControl_1(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Five slots are consumed: instance at esp - 5, then go, ac, pre, and next at esp - 1.
            StackObject* __ret = ILIntepreter.Minus(__esp, 5);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // Arguments are read in reverse declaration order, and each slot is freed as soon as
            // its object has been read.
            global::EventDelegate next = (global::EventDelegate)typeof(global::EventDelegate).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::EventDelegate pre = (global::EventDelegate)typeof(global::EventDelegate).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            global::EventDelegate ac = (global::EventDelegate)typeof(global::EventDelegate).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 4);
            UnityEngine.GameObject go = (UnityEngine.GameObject)typeof(UnityEngine.GameObject).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 5);
            global::UIPageControl instance_of_this_method = (global::UIPageControl)typeof(global::UIPageControl).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The locals are passed back in declaration order, so swapping the read order above
            // would not change the call, but changing the offsets would mix up the delegates.
            instance_of_this_method.InitControl(go, ac, pre, next);

            return __ret;
        }

        static StackObject* SetRedPointDel_2(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Two slots are consumed: the instance and the delegate argument.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // IsDelegate tells CheckCLRTypes to treat the value as a delegate of the
            // CanShowRedPoint type rather than as an ordinary object.
            global::UIPageControl.CanShowRedPoint dele = (global::UIPageControl.CanShowRedPoint)typeof(global::UIPageControl.CanShowRedPoint).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack), ILRuntime.CLR.Utils.Extensions.TypeFlags.IsDelegate);
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::UIPageControl instance_of_this_method = (global::UIPageControl)typeof(global::UIPageControl).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.SetRedPointDel(dele);

            return __ret;
        }

        static StackObject* RefreshRedPoint_3(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Only the instance slot is consumed, so the result pointer is esp - 1.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::UIPageControl instance_of_this_method = (global::UIPageControl)typeof(global::UIPageControl).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // Nothing is pushed afterwards, because the method has no return value.
            instance_of_this_method.RefreshRedPoint();

            return __ret;
        }

        static StackObject* SetActive_4(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Same single-slot layout as RefreshRedPoint: the instance is the only stack value.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::UIPageControl instance_of_this_method = (global::UIPageControl)typeof(global::UIPageControl).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.SetActive();

            return __ret;
        }

        static StackObject* SetInActive_5(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Again only the instance is on the stack; the slot is freed before the call is made.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::UIPageControl instance_of_this_method = (global::UIPageControl)typeof(global::UIPageControl).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.SetInActive();

            return __ret;
        }


        /// <summary>
        /// The boxed getter casts o directly, so an object that is not a UIPageControl throws an
        /// InvalidCastException rather than returning null.
        /// </summary>
        static object get_InActiveGo_0(ref object o)
        {
            return ((global::UIPageControl)o).InActiveGo;
        }

        /// <summary>
        /// Pushes the field's value at __ret and returns whatever pointer PushObject gives back,
        /// which the interpreter uses as its new stack top.
        /// </summary>
        static StackObject* CopyToStack_InActiveGo_0(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::UIPageControl)o).InActiveGo;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// A null v passes the cast and clears the field, while a non-GameObject value throws an
        /// InvalidCastException.
        /// </summary>
        static void set_InActiveGo_0(ref object o, object v)
        {
            ((global::UIPageControl)o).InActiveGo = (UnityEngine.GameObject)v;
        }

        /// <summary>
        /// Reads the new value from the given slot and, unlike the method redirections, does not
        /// free it; the same pointer is returned unchanged.
        /// </summary>
        static StackObject* AssignFromStack_InActiveGo_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            UnityEngine.GameObject @InActiveGo = (UnityEngine.GameObject)typeof(UnityEngine.GameObject).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::UIPageControl)o).InActiveGo = @InActiveGo;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Mirrors the InActiveGo getter, but for the ActiveGo field.
        /// </summary>
        static object get_ActiveGo_1(ref object o)
        {
            return ((global::UIPageControl)o).ActiveGo;
        }

        /// <summary>
        /// Same stack push as for InActiveGo: the returned pointer comes from PushObject.
        /// </summary>
        static StackObject* CopyToStack_ActiveGo_1(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::UIPageControl)o).ActiveGo;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The cast rules match set_InActiveGo_0: null clears the field and the wrong type throws.
        /// </summary>
        static void set_ActiveGo_1(ref object o, object v)
        {
            ((global::UIPageControl)o).ActiveGo = (UnityEngine.GameObject)v;
        }

        /// <summary>
        /// Like AssignFromStack_InActiveGo_0, this leaves the slot unfreed and hands back the same
        /// pointer.
        /// </summary>
        static StackObject* AssignFromStack_ActiveGo_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            UnityEngine.GameObject @ActiveGo = (UnityEngine.GameObject)typeof(UnityEngine.GameObject).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::UIPageControl)o).ActiveGo = @ActiveGo;
            return ptr_of_this_method;
        }



    }
}
