/*
 * Binds three StartCoroutineManager instance methods (StopCor, RemoveCoroute and ProcessFun) and
 * the static inst field for script code. Each method handler pops its single argument and then the
 * target instance from the interpreter stack, calls the host method and writes any result back at
 * the slot where the instance was. The inst field gets the same four handlers as other field
 * bindings: boxed get/set plus stack copy and assign.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    [Beebyte.Obfuscator.SkipAttribute]
    unsafe class StartCoroutineManager_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::StartCoroutineManager);
            // The coroutine-related methods are matched by exact parameter type. RemoveCoroute and
            // ProcessFun both take IEnumerator but differ by name.
            args = new Type[]{typeof(UnityEngine.Coroutine)};
            method = type.GetMethod("StopCor", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, StopCor_0);
            args = new Type[]{typeof(System.Collections.IEnumerator)};
            method = type.GetMethod("RemoveCoroute", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, RemoveCoroute_1);
            args = new Type[]{typeof(System.Collections.IEnumerator)};
            method = type.GetMethod("ProcessFun", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, ProcessFun_2);

            // inst is static, so its handlers ignore the owner object o.
            field = type.GetField("inst", flag);
            app.RegisterCLRFieldGetter(field, get_inst_0);
            app.RegisterCLRFieldSetter(field, set_inst_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_inst_0, AssignFromStack_inst_0);


        }


        static StackObject* StopCor_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, Other.UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // For an instance method with one argument, esp - 1 holds co and esp - 2 holds the
            // instance. __ret = esp - 2, so returning it from this void call drops both slots.
            StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            UnityEngine.Coroutine @co = (UnityEngine.Coroutine)typeof(UnityEngine.Coroutine).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            // A null or wrong-typed instance slot yields null or a failed conversion here, and the
            // call below then throws on the host side.
            global::StartCoroutineManager instance_of_this_method = (global::StartCoroutineManager)typeof(global::StartCoroutineManager).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.StopCor(co);

            return __ret;
        }

        /// <summary>
        /// Same two-slot layout as StopCor, but the bool result is written back into the instance's
        /// slot.
        /// </summary>
        static StackObject* RemoveCoroute_1(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, Other.UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            System.Collections.IEnumerator @item = (System.Collections.IEnumerator)typeof(System.Collections.IEnumerator).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            global::StartCoroutineManager instance_of_this_method = (global::StartCoroutineManager)typeof(global::StartCoroutineManager).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.RemoveCoroute(item);

            // A bool result is stored as an Integer 1 or 0 rather than as an object. Returning
            // __ret + 1 leaves that single value on the stack.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        static StackObject* ProcessFun_2(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, Other.UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            System.Collections.IEnumerator @fun = (System.Collections.IEnumerator)typeof(System.Collections.IEnumerator).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            global::StartCoroutineManager instance_of_this_method = (global::StartCoroutineManager)typeof(global::StartCoroutineManager).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // ProcessFun's result is a managed object, so it goes through PushObject instead of
            // being written inline as the bool was.
            var result_of_this_method = instance_of_this_method.ProcessFun(fun);

            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


        static object get_inst_0(ref object o)
        {
            // Reads the static field, so the value is the same however the handler is reached.
            return global::StartCoroutineManager.inst;
        }

        static StackObject* CopyToStack_inst_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, Other.UncheckedList<object> __mStack)
        {
            var result_of_this_method = global::StartCoroutineManager.inst;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_inst_0(ref object o, object v)
        {
            global::StartCoroutineManager.inst = (global::StartCoroutineManager)v;
        }

        static StackObject* AssignFromStack_inst_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, Other.UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Converts the stack value to StartCoroutineManager before assigning the static inst
            // field. The stack slot is left for the interpreter to manage.
            global::StartCoroutineManager @inst = (global::StartCoroutineManager)typeof(global::StartCoroutineManager).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            global::StartCoroutineManager.inst = @inst;
            return ptr_of_this_method;
        }





    }
}
