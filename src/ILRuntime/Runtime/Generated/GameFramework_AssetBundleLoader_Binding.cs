/*
 * Binds GameFramework.AssetBundleLoader for interpreted code. Release is redirected to a stack
 * handler, and the bundleInfo field gets both boxed accessors and stack-slot bindings. Release_0
 * pops the loader and calls Release, pushing nothing. get_bundleInfo_0 and set_bundleInfo_0 read
 * and write the field through plain objects. CopyToStack_bundleInfo_0 pushes the field's value
 * onto the interpreter stack, and AssignFromStack_bundleInfo_0 turns a stack slot back into an
 * AssetBundleInfo and stores it.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    [global::Beebyte.Obfuscator.Skip]
    class GameFramework_AssetBundleLoader_Binding
    {
        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            System.Reflection.MethodBase method;
            System.Reflection.FieldInfo field;
            System.Type[] args;
            System.Type type = typeof(GameFramework.AssetBundleLoader);
            args = new System.Type[]{};
            method = type.GetMethod("Release", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Release_0);
            field = type.GetField("bundleInfo", flag);
            app.RegisterCLRFieldGetter(field, get_bundleInfo_0);
            app.RegisterCLRFieldSetter(field, set_bundleInfo_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_bundleInfo_0, AssignFromStack_bundleInfo_0);


        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* Release_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, ILRuntime.Other.UncheckedList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // The loader is the only stack input. Because Release is void, returning its slot as
            // the new top removes it without pushing a result.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            GameFramework.AssetBundleLoader instance_of_this_method = (GameFramework.AssetBundleLoader)typeof(GameFramework.AssetBundleLoader).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.Release();

            return __ret;
        }


        /// <summary>
        /// o arrives by ref but is only cast and read here.
        /// </summary>
        static object get_bundleInfo_0(ref  object o)
        {
            return ((GameFramework.AssetBundleLoader)o).bundleInfo;
        }
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_bundleInfo_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, ILRuntime.Other.UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((GameFramework.AssetBundleLoader)o).bundleInfo;
            // The AssetBundleInfo reference goes into __mStack, and the slot after __ret is
            // returned as the new top.
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// A null v is stored as null, because casting null to a class type succeeds; an object of
        /// any other type throws InvalidCastException.
        /// </summary>
        static void set_bundleInfo_0(ref  object o, object v)
        {
            ((GameFramework.AssetBundleLoader)o).bundleInfo = (GameFramework.AssetBundleInfo)v;
        }
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_bundleInfo_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, ILRuntime.Other.UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot's content is resolved to an object through __mStack and checked against
            // AssetBundleInfo before it is stored in the field.
            GameFramework.AssetBundleInfo @bundleInfo = (GameFramework.AssetBundleInfo)typeof(GameFramework.AssetBundleInfo).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((GameFramework.AssetBundleLoader)o).bundleInfo = @bundleInfo;
            // The slot is neither freed nor advanced here; the same pointer is returned unchanged.
            return ptr_of_this_method;
        }


    }
}
