/*
 * Exposes GameFramework.AssetBundleManager to interpreted code. Five methods are redirected to
 * handlers that work directly on the interpreter's stack, and the IsABMod field gets boxed
 * accessors plus stack-slot bindings. Each method handler reads its arguments from the top of the
 * stack downward and then the manager instance beneath them, frees the slots holding references,
 * makes the real call and returns the new stack top. Void calls return the instance's slot, which
 * pops everything; isCurrentLoading instead writes its result into that slot. Booleans travel on
 * the stack as integers, 1 for true and 0 for false.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    [global::Beebyte.Obfuscator.Skip]
    class GameFramework_AssetBundleManager_Binding
    {
        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly means that a member inherited from a base class of the manager is not
            // found by these lookups.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            System.Reflection.MethodBase method;
            System.Reflection.FieldInfo field;
            System.Type[] args;
            System.Type type = typeof(GameFramework.AssetBundleManager);
            // AddLoadTask and PreLoadTask are each resolved by their single LoadTask parameter.
            args = new System.Type[]{typeof(global::LoadTask)};
            method = type.GetMethod("AddLoadTask", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, AddLoadTask_0);

            args = new System.Type[]{typeof(UnityEngine.GameObject)};
            method = type.GetMethod("Recycle", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Recycle_1);

            args = new System.Type[]{};
            method = type.GetMethod("get_isCurrentLoading", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_isCurrentLoading_2);

            args = new System.Type[]{typeof(global::LoadTask)};
            method = type.GetMethod("PreLoadTask", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, PreLoadTask_3);

            // Parameter order matters: RemoveLoader must take the loader first and the bool second
            // for this lookup to match.
            args = new System.Type[]{typeof(GameFramework.AssetBundleLoader), typeof(System.Boolean)};
            method = type.GetMethod("RemoveLoader", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, RemoveLoader_4);

            // IsABMod is found as a public field declared on the manager. The getter, setter and
            // stack bindings below all act on that one FieldInfo.
            field = type.GetField("IsABMod", flag);
            app.RegisterCLRFieldGetter(field, get_IsABMod_0);
            app.RegisterCLRFieldSetter(field, set_IsABMod_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_IsABMod_0, AssignFromStack_IsABMod_0);

        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AddLoadTask_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, ILRuntime.Other.UncheckedList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // Layout for a one-argument void call: the manager is at __esp-2 and the task at
            // __esp-1, so returning __esp-2 pops both.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // The task is read before the instance because arguments lie above the receiver. Its
            // slot is freed once the object has been extracted.
            global::LoadTask task = (global::LoadTask)typeof(global::LoadTask).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            GameFramework.AssetBundleManager instance_of_this_method = (GameFramework.AssetBundleManager)typeof(GameFramework.AssetBundleManager).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // Any exception from AddLoadTask propagates after both slots have been freed.
            instance_of_this_method.AddLoadTask(task);

            return __ret;
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* Recycle_1(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, ILRuntime.Other.UncheckedList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // The GameObject to recycle comes from the top slot, and the manager lies directly
            // below it.
            UnityEngine.GameObject loadObject = (UnityEngine.GameObject)typeof(UnityEngine.GameObject).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            GameFramework.AssetBundleManager instance_of_this_method = (GameFramework.AssetBundleManager)typeof(GameFramework.AssetBundleManager).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // Recycle is called only after both stack slots are released, so the handler works
            // from its own local references to the GameObject and the manager.
            instance_of_this_method.Recycle(loadObject);

            return __ret;
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* get_isCurrentLoading_2(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, ILRuntime.Other.UncheckedList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // A getter has only the receiver on the stack, so the result reuses that slot at
            // __esp-1.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            GameFramework.AssetBundleManager instance_of_this_method = (GameFramework.AssetBundleManager)typeof(GameFramework.AssetBundleManager).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.isCurrentLoading;

            __ret->ObjectType = ObjectTypes.Integer;
            // The bool is stored as Integer 1 or 0 and __ret + 1 is returned. The manager's slot
            // becomes the result, and the stack depth stays the same.
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* PreLoadTask_3(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, ILRuntime.Other.UncheckedList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // Same two-slot layout as AddLoadTask_0; only the called method differs.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::LoadTask task = (global::LoadTask)typeof(global::LoadTask).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            GameFramework.AssetBundleManager instance_of_this_method = (GameFramework.AssetBundleManager)typeof(GameFramework.AssetBundleManager).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.PreLoadTask(task);

            return __ret;
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* RemoveLoader_4(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, ILRuntime.Other.UncheckedList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // Three inputs: the manager is at __esp-3, the loader at __esp-2 and the flag at
            // __esp-1. The void call pops all three.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // Only a stored value of exactly 1 reads as true; 0 and any other value give false.
            bool isASyncRemove = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            GameFramework.AssetBundleLoader loader = (GameFramework.AssetBundleLoader)typeof(GameFramework.AssetBundleLoader).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            GameFramework.AssetBundleManager instance_of_this_method = (GameFramework.AssetBundleManager)typeof(GameFramework.AssetBundleManager).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.RemoveLoader(loader, isASyncRemove);

            return __ret;
        }


        /// <summary>
        /// Boxes the bool for callers that work through object values.
        /// </summary>
        static object get_IsABMod_0(ref object o)
        {
            return ((GameFramework.AssetBundleManager)o).IsABMod;
        }
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_IsABMod_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, ILRuntime.Other.UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((GameFramework.AssetBundleManager)o).IsABMod;
            // Encodes the field the same way as isCurrentLoading: an Integer tag with 1 for true
            // and 0 for false, then the top moves past the written slot.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }
        /// <summary>
        /// v must be a boxed bool. A boxed int such as 1 cannot be unboxed to bool and throws
        /// InvalidCastException.
        /// </summary>
        static void set_IsABMod_0(ref  object o, object v)
        {
            ((GameFramework.AssetBundleManager)o).IsABMod = (System.Boolean)v;
        }
        /// <summary>
        /// Decodes the slot back to a bool with the same exactly-1 rule as the flag in
        /// RemoveLoader_4: a slot with Value 1 sets IsABMod to true, and Value 0 sets it to false.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_IsABMod_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, ILRuntime.Other.UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Boolean @IsABMod = ptr_of_this_method->Value == 1;
            ((GameFramework.AssetBundleManager)o).IsABMod = @IsABMod;
            // Returns the slot pointer unchanged after storing the field.
            return ptr_of_this_method;
        }


    }
}
