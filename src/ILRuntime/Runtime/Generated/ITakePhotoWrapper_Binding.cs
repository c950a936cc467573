/*
 * Routes script calls to ITakePhotoWrapper.SnapShot and SaveToAlbum through two stack handlers
 * that Register installs on the AppDomain. Each handler reads one argument and then the receiver
 * from the interpreter stack and frees both slots. It then calls the method and returns with both
 * slots dropped and no value pushed.
 */
using System;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Other;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    [Beebyte.Obfuscator.Skip]
    unsafe class ITakePhotoWrapper_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.DeclaredOnly | BindingFlags.Static | BindingFlags.Instance;
            MethodBase method;
            Type[] args;
            Type type = typeof(global::ITakePhotoWrapper);
            
            // The lookup matches only a SnapShot overload whose single parameter is the nested
            // TakePhotoFinishDelegate type.
            args = new Type[]{typeof(global::TakePhotoEventListener.TakePhotoFinishDelegate)};
            method = type.GetMethod("SnapShot", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SnapShot_0);

            args = new Type[]{typeof(System.Byte[])};
            method = type.GetMethod("SaveToAlbum", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SaveToAlbum_1);
        }
        

        /// <summary>
        /// Stack layout: the receiver sits at esp-2 and the callback at esp-1. __ret therefore
        /// lands on the receiver's slot.
        /// </summary>
        static unsafe StackObject* SnapShot_0(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The IsDelegate flag lets CheckCLRTypes turn a delegate created in script code into a
            // TakePhotoFinishDelegate that the host method can hold and invoke.
            global::TakePhotoEventListener.TakePhotoFinishDelegate l_szPath = (global::TakePhotoEventListener.TakePhotoFinishDelegate)typeof(global::TakePhotoEventListener.TakePhotoFinishDelegate).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack), ILRuntime.CLR.Utils.Extensions.TypeFlags.IsDelegate);
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::ITakePhotoWrapper instance_of_this_method = (global::ITakePhotoWrapper)typeof(global::ITakePhotoWrapper).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.SnapShot(l_szPath);

            // Returning __ret drops both the callback and the receiver slots, because SnapShot has
            // no return value.
            return __ret;
        }

        static unsafe StackObject* SaveToAlbum_1(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The byte array is taken from the managed stack as an object reference and checked
            // against byte[]; this handler makes no copy.
            System.Byte[] l_playBytes = (System.Byte[])typeof(System.Byte[]).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::ITakePhotoWrapper instance_of_this_method = (global::ITakePhotoWrapper)typeof(global::ITakePhotoWrapper).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.SaveToAlbum(l_playBytes);

            // Both slots are dropped and nothing is pushed, matching the void SaveToAlbum.
            return __ret;
        }



    }
}
