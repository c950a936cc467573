/*
 * Gives interpreted script code direct access to the host SoundLoadtask class without going
 * through reflection on each call. Register looks up the ClipParam, DelFun and TabInfo instance
 * fields, the static _actExecute field and the one-string constructor. It hands each one to the
 * AppDomain with a handler. Each field gets a pair of boxed get/set handlers plus a pair of stack
 * handlers: CopyToStack pushes the field value onto the interpreter stack and AssignFromStack
 * stores a stack value into it. Register must run on the AppDomain before scripts touch these
 * members, or they fall back to slower lookups.
 */
using System;
using System.Reflection;

using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    [Beebyte.Obfuscator.SkipAttribute]
    unsafe class SoundLoadtask_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Including NonPublic and Static in the flags lets the same lookup find private
            // members and the static _actExecute field as well as public instance ones.
            BindingFlags flag = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::SoundLoadtask);

            // Each field is registered twice over. The getter and setter work on boxed objects for
            // reflection-style access, and the field binding lets the interpreter load and store
            // the field straight from its evaluation stack.
            field = type.GetField("ClipParam", flag);
            app.RegisterCLRFieldGetter(field, get_ClipParam_0);
            app.RegisterCLRFieldSetter(field, set_ClipParam_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_ClipParam_0, AssignFromStack_ClipParam_0);
            field = type.GetField("DelFun", flag);
            app.RegisterCLRFieldGetter(field, get_DelFun_1);
            app.RegisterCLRFieldSetter(field, set_DelFun_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_DelFun_1, AssignFromStack_DelFun_1);
            field = type.GetField("TabInfo", flag);
            app.RegisterCLRFieldGetter(field, get_TabInfo_2);
            app.RegisterCLRFieldSetter(field, set_TabInfo_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_TabInfo_2, AssignFromStack_TabInfo_2);
            // _actExecute is static, so its four handlers below ignore the instance argument o
            // entirely.
            field = type.GetField("_actExecute", flag);
            app.RegisterCLRFieldGetter(field, get__actExecute_3);
            app.RegisterCLRFieldSetter(field, set__actExecute_3);
            app.RegisterCLRFieldBinding(field, CopyToStack__actExecute_3, AssignFromStack__actExecute_3);

            // Only the constructor taking a single string is redirected, so script code calling
            // any other constructor overload does not use Ctor_0.
            args = new Type[] { typeof(System.String) };
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);


        }


        /// <summary>
        /// Casts the boxed owner to SoundLoadtask. A non-SoundLoadtask owner throws
        /// InvalidCastException before the field is read.
        /// </summary>
        static object get_ClipParam_0(ref object o)
        {
            return ((global::SoundLoadtask)o).ClipParam;
        }

        /// <summary>
        /// Pushes ClipParam at __ret and returns the pointer the interpreter should use as its new
        /// stack top.
        /// </summary>
        static StackObject* CopyToStack_ClipParam_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, Other.UncheckedList<object> __mStack)
        {
            object result_of_this_method = ((global::SoundLoadtask)o).ClipParam;
            object obj_result_of_this_method = result_of_this_method;
            // A value that is a cross-binding adaptor wraps an interpreted object. Pushing its
            // ILInstance instead hands script code back its own instance rather than the host-side
            // wrapper.
            if (obj_result_of_this_method is CrossBindingAdaptorType)
            {    
                return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, ((CrossBindingAdaptorType)obj_result_of_this_method).ILInstance, true);
            }
            // The field is typed object, so the trailing true pushes the value in its boxed form
            // instead of unpacking a primitive into the stack slot.
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method, true);
        }

        /// <summary>
        /// Any value, including null, fits because the cast is to System.Object.
        /// </summary>
        static void set_ClipParam_0(ref object o, object v)
        {
            ((global::SoundLoadtask)o).ClipParam = (System.Object)v;
        }

        /// <summary>
        /// Reads the value already sitting at ptr_of_this_method, converts it to a CLR object with
        /// CheckCLRTypes and stores it in the field. It returns the same pointer and does not free
        /// the slot.
        /// </summary>
        static StackObject* AssignFromStack_ClipParam_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, Other.UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Object @ClipParam = (System.Object)typeof(System.Object).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::SoundLoadtask)o).ClipParam = @ClipParam;
            return ptr_of_this_method;
        }

        static object get_DelFun_1(ref object o)
        {
            return ((global::SoundLoadtask)o).DelFun;
        }

        /// <summary>
        /// DelFun is a delegate, not object, so it is pushed without the boxing flag used for the
        /// two object fields.
        /// </summary>
        static StackObject* CopyToStack_DelFun_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, Other.UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::SoundLoadtask)o).DelFun;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// A value that is not a GetSoundClipDelegate or null makes this cast throw
        /// InvalidCastException.
        /// </summary>
        static void set_DelFun_1(ref object o, object v)
        {
            ((global::SoundLoadtask)o).DelFun = (global::SoundLoadtask.GetSoundClipDelegate)v;
        }

        static StackObject* AssignFromStack_DelFun_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, Other.UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The IsDelegate flag asks CheckCLRTypes to turn a delegate created in script code
            // into a real GetSoundClipDelegate, so host code can invoke it.
            global::SoundLoadtask.GetSoundClipDelegate @DelFun = (global::SoundLoadtask.GetSoundClipDelegate)typeof(global::SoundLoadtask.GetSoundClipDelegate).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack), ILRuntime.CLR.Utils.Extensions.TypeFlags.IsDelegate);
            ((global::SoundLoadtask)o).DelFun = @DelFun;
            return ptr_of_this_method;
        }

        static object get_TabInfo_2(ref object o)
        {
            return ((global::SoundLoadtask)o).TabInfo;
        }

        /// <summary>
        /// Same push logic as ClipParam: adaptor-wrapped values are unwrapped to their interpreted
        /// instance, and everything else is pushed boxed.
        /// </summary>
        static StackObject* CopyToStack_TabInfo_2(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, Other.UncheckedList<object> __mStack)
        {
            object result_of_this_method = ((global::SoundLoadtask)o).TabInfo;
            object obj_result_of_this_method = result_of_this_method;
            if (obj_result_of_this_method is CrossBindingAdaptorType)
            {    
                return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, ((CrossBindingAdaptorType)obj_result_of_this_method).ILInstance, true);
            }
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method, true);
        }

        static void set_TabInfo_2(ref object o, object v)
        {
            ((global::SoundLoadtask)o).TabInfo = (System.Object)v;
        }

        static StackObject* AssignFromStack_TabInfo_2(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, Other.UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // TabInfo is typed object, so CheckCLRTypes is asked for System.Object and the result
            // is stored unchanged.
            System.Object @TabInfo = (System.Object)typeof(System.Object).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::SoundLoadtask)o).TabInfo = @TabInfo;
            return ptr_of_this_method;
        }

        static object get__actExecute_3(ref object o)
        {
            // Reads the static field, so every SoundLoadtask shares this one value.
            return global::SoundLoadtask._actExecute;
        }

        static StackObject* CopyToStack__actExecute_3(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, Other.UncheckedList<object> __mStack)
        {
            var result_of_this_method = global::SoundLoadtask._actExecute;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set__actExecute_3(ref object o, object v)
        {
            global::SoundLoadtask._actExecute = (System.Action<global::SoundLoadtask>)v;
        }

        static StackObject* AssignFromStack__actExecute_3(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, Other.UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Converts a script-side delegate into a host Action<SoundLoadtask> through the
            // IsDelegate flag before assigning the static field.
            System.Action<global::SoundLoadtask> @_actExecute = (System.Action<global::SoundLoadtask>)typeof(System.Action<global::SoundLoadtask>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack), ILRuntime.CLR.Utils.Extensions.TypeFlags.IsDelegate);
            global::SoundLoadtask._actExecute = @_actExecute;
            return ptr_of_this_method;
        }

        /// <summary>
        /// isNewObj is not consulted. The handler always builds a new SoundLoadtask from the string
        /// argument.
        /// </summary>
        static StackObject* Ctor_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, Other.UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // With one argument on the stack, the result slot is esp - 1. The new object
            // overwrites the path argument, so the call leaves exactly one value behind.
            StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);


            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            System.String path = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Releases the argument slot's hold on its managed-stack object before that slot is
            // reused for the result.
            __intp.Free(ptr_of_this_method);

            // Constructs the host object directly with the read path, bypassing reflection.
            var result_of_this_method = new global::SoundLoadtask(path);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



    }
}
