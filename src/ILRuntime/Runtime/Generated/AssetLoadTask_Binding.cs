/*
 * Lets interpreted script code build an AssetLoadTask by calling the native constructor directly.
 * Register finds the public five-argument constructor and tells the AppDomain to run Ctor_0 in its
 * place. Ctor_0 reads the arguments off the interpreter stack from last to first, turns each into
 * its CLR type, calls the constructor and pushes the new object into the first argument's slot.
 */
using System;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    [Beebyte.Obfuscator.Skip]
    internal unsafe class AssetLoadTask_Binding
    {
        /// <summary>
        /// Must run on the AppDomain before script code calls this constructor, so that the call is
        /// sent to Ctor_0.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly;
            System.Reflection.MethodBase method;
            System.Type[] args;
            Type type = typeof(global::AssetLoadTask);
            args = new System.Type[] { typeof(System.String), typeof(global::AssetLoadTask.OnAssetLoadDelegate), typeof(UnityEngine.GameObject), typeof(System.Object), typeof(System.Int32) };
            // The types must be listed in the constructor's parameter order; GetConstructor
            // returns null when no public constructor matches them.
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }

        static StackObject* Ctor_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, ILRuntime.Other.UncheckedList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The last argument sits at esp-1 and the first at esp-5. The first argument's slot is
            // reused as the return slot, so the five argument slots become one result.
            StackObject* __ret = ILIntepreter.Minus(__esp, 5);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The int is read straight from the slot's Value, so unlike the object arguments
            // below, this slot is not freed.
            System.Int32 @_requestid = (System.Int32)ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Object @_target = (System.Object)typeof(System.Object).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            UnityEngine.GameObject @_go = (UnityEngine.GameObject)typeof(UnityEngine.GameObject).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 4);

            // The IsDelegate flag tells CheckCLRTypes that the target is a delegate type, so a
            // delegate created in script code can be adapted before the cast.
            global::AssetLoadTask.OnAssetLoadDelegate @_func = (global::AssetLoadTask.OnAssetLoadDelegate)typeof(global::AssetLoadTask.OnAssetLoadDelegate).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack), ILRuntime.CLR.Utils.Extensions.TypeFlags.IsDelegate);
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 5);
            System.String @_path = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);


            var result_of_this_method = new global::AssetLoadTask(@_path, @_func, @_go, @_target, @_requestid);
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



    }
}
