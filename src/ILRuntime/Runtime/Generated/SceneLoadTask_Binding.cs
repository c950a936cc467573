/*
 * Gives interpreted code access to SceneLoadTask, both to read and write its m_ABLoader field and
 * to call its three-argument constructor. Field access comes in two forms. One is a boxed getter
 * and setter that take the target as an object. The other is a pair that copies the field to or
 * from an interpreter stack slot. The constructor stub reads its three arguments off the stack,
 * frees their slots and pushes the new SceneLoadTask where the first argument was.
 */
using System;
using System.Reflection;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    [Beebyte.Obfuscator.Skip]
    unsafe class SceneLoadTask_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::SceneLoadTask);

            field = type.GetField("m_ABLoader", flag);
            app.RegisterCLRFieldGetter(field, get_m_ABLoader_0);
            app.RegisterCLRFieldSetter(field, set_m_ABLoader_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_ABLoader_0, AssignFromStack_m_ABLoader_0);
            // The parameter types must match the constructor's signature exactly (string,
            // OnSceneLoad, string), or GetConstructor returns null.
            args = new Type[]{typeof(System.String), typeof(global::SceneLoadTask.OnSceneLoad), typeof(System.String)};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }



        static object get_m_ABLoader_0(ref object o)
        {
            return ((global::SceneLoadTask)o).m_ABLoader;
        }

        static StackObject* CopyToStack_m_ABLoader_0(ref object o, ILIntepreter __intp, StackObject* __ret, ILRuntime.Other.UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::SceneLoadTask)o).m_ABLoader;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_m_ABLoader_0(ref object o, object v)
        {
            ((global::SceneLoadTask)o).m_ABLoader = (GameFramework.AssetBundleLoader)v;
        }

        /// <summary>
        /// Takes the AssetBundleLoader out of the slot at ptr_of_this_method and stores it in
        /// m_ABLoader; the slot is not freed and its pointer is returned unchanged.
        /// </summary>
        static StackObject* AssignFromStack_m_ABLoader_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, ILRuntime.Other.UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            GameFramework.AssetBundleLoader @m_ABLoader = (GameFramework.AssetBundleLoader)typeof(GameFramework.AssetBundleLoader).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::SceneLoadTask)o).m_ABLoader = @m_ABLoader;
            return ptr_of_this_method;
        }

        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, ILRuntime.Other.UncheckedList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Arguments are pushed in call order. The last one, scenePath, sits at __esp - 1 and
            // the first, livenesstag, at __esp - 3, so writing the result at __esp - 3 replaces
            // all three.
            StackObject* __ret = ILIntepreter.Minus(__esp, 3);


            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.String @scenePath = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            // The IsDelegate flag lets CheckCLRTypes convert a delegate from interpreted code into
            // the CLR OnSceneLoad type before the cast.
            global::SceneLoadTask.OnSceneLoad @onSceneLoaded = (global::SceneLoadTask.OnSceneLoad)typeof(global::SceneLoadTask.OnSceneLoad).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack), ILRuntime.CLR.Utils.Extensions.TypeFlags.IsDelegate);
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            System.String @livenesstag = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The arguments are passed in declared order, livenesstag first, regardless of the
            // order they were read off the stack.
            var result_of_this_method = new global::SceneLoadTask(@livenesstag, @onSceneLoaded, @scenePath);
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



    }
}
