/*
 * Gives script code direct access to StoryAnimationLoadTask's static _actExecute field and its
 * one-string constructor. The field is typed Action<GameObject> and shared by every
 * StoryAnimationLoadTask. Register hands the AppDomain the boxed get/set handlers for that field
 * and the stack copy/assign pair. The constructor is redirected to Ctor_0, which reads the string
 * argument and pushes the new object in its place.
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
    unsafe class StoryAnimationLoadTask_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::StoryAnimationLoadTask);

            field = type.GetField("_actExecute", flag);
            app.RegisterCLRFieldGetter(field, get__actExecute_0);
            app.RegisterCLRFieldSetter(field, set__actExecute_0);
            app.RegisterCLRFieldBinding(field, CopyToStack__actExecute_0, AssignFromStack__actExecute_0);

            // Only the constructor taking one string is redirected, so other overloads do not
            // reach Ctor_0.
            args = new Type[] { typeof(System.String) };
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);


        }


        static object get__actExecute_0(ref object o)
        {
            // The owner object o is unused because _actExecute is static.
            return global::StoryAnimationLoadTask._actExecute;
        }

        static StackObject* CopyToStack__actExecute_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, Other.UncheckedList<object> __mStack)
        {
            var result_of_this_method = global::StoryAnimationLoadTask._actExecute;
            // The delegate is pushed without the boxing flag since its type is a delegate, not
            // object.
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set__actExecute_0(ref object o, object v)
        {
            // A value that is not an Action<GameObject> or null makes this cast throw
            // InvalidCastException.
            global::StoryAnimationLoadTask._actExecute = (System.Action<UnityEngine.GameObject>)v;
        }

        static StackObject* AssignFromStack__actExecute_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, Other.UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The IsDelegate flag converts a delegate written in script code into a host
            // Action<GameObject>, so host code can call it later.
            System.Action<UnityEngine.GameObject> @_actExecute = (System.Action<UnityEngine.GameObject>)typeof(System.Action<UnityEngine.GameObject>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack), ILRuntime.CLR.Utils.Extensions.TypeFlags.IsDelegate);
            global::StoryAnimationLoadTask._actExecute = @_actExecute;
            return ptr_of_this_method;
        }

        static StackObject* Ctor_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, Other.UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The single string argument sits at esp - 1, which is also where the new object is
            // pushed. The call therefore leaves one slot on the stack.
            StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            System.String src = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Frees the argument slot's managed-stack reference before the result reuses that
            // slot.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = new global::StoryAnimationLoadTask(src);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



    }
}
