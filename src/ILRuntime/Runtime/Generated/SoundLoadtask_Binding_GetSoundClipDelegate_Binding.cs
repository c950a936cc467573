/*
 * Lets script code invoke a SoundLoadtask.GetSoundClipDelegate by redirecting the delegate's
 * Invoke(SoundClip, SoundClipParam) method to Invoke_0. Invoke_0 pops the two arguments and the
 * delegate itself off the interpreter stack, converts each to its host type and calls the delegate
 * directly.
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
    unsafe class SoundLoadtask_Binding_GetSoundClipDelegate_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
            MethodBase method;
            Type[] args;
            Type type = typeof(global::SoundLoadtask.GetSoundClipDelegate);

            // The parameter types must match Invoke's signature exactly, or GetMethod finds
            // nothing to redirect.
            args = new Type[]{typeof(global::SoundClip), typeof(global::SoundClipParam)};
            method = type.GetMethod("Invoke", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Invoke_0);
        }

        static StackObject* Invoke_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, Other.UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Three slots are consumed: the delegate at esp - 3, soundclip at esp - 2 and param at
            // esp - 1. __ret at esp - 3 marks where the stack ends up after the call.
            StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);

            // Arguments are read from the top down, last parameter first, because the interpreter
            // pushed them in declaration order after the delegate.
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::SoundClipParam @param = (global::SoundClipParam)typeof(global::SoundClipParam).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            global::SoundClip soundclip = (global::SoundClip)typeof(global::SoundClip).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            // The IsDelegate flag lets a script-created delegate be converted into a host
            // GetSoundClipDelegate before it is invoked.
            global::SoundLoadtask.GetSoundClipDelegate instance_of_this_method = (global::SoundLoadtask.GetSoundClipDelegate)typeof(global::SoundLoadtask.GetSoundClipDelegate).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack), ILRuntime.CLR.Utils.Extensions.TypeFlags.IsDelegate);
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.Invoke(soundclip, param);

            // Invoke returns void, so nothing is pushed and returning __ret drops all three slots.
            return __ret;
        }



    }
}
