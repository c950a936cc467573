/*
 * Lets interpreted code create SceneHelper objects and call their GetCurActiveSceneIndex method.
 * Register binds the parameterless constructor and the method to stubs. The constructor stub
 * pushes the new object on the interpreter stack. The method stub pops that object as its instance
 * and leaves the int result in the same slot.
 */
using System;
using System.Reflection;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    [Beebyte.Obfuscator.Skip]
    unsafe class SceneHelper_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
            MethodBase method;
            Type[] args;
            Type type = typeof(global::SceneHelper);
            args = new Type[]{};
            method = type.GetMethod("GetCurActiveSceneIndex", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetCurActiveSceneIndex_0);

            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }


        static StackObject* GetCurActiveSceneIndex_0(ILIntepreter __intp, StackObject* __esp, ILRuntime.Other.UncheckedList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The instance sits in the single slot below __esp, and the result overwrites it, so
            // the stack height stays the same.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::SceneHelper instance_of_this_method = (global::SceneHelper)typeof(global::SceneHelper).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetCurActiveSceneIndex();
            // The int is stored directly in the slot's Value and tagged Integer, with no boxing;
            // returning __ret + 1 makes that slot the top value.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, ILRuntime.Other.UncheckedList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // There are no arguments, so the new object goes at __esp itself.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);
            var result_of_this_method = new global::SceneHelper();
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



    }
}
