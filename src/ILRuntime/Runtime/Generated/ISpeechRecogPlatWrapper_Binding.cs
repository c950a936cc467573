/*
 * Lets interpreted script code call eight methods of ISpeechRecogPlatWrapper through static stack
 * handlers. Register finds each method by name and exact parameter list and registers its handler
 * with the AppDomain. The interpreter then passes the handler its stack pointer on each call. Each
 * handler reads its arguments downward from the top of the stack, last argument first and receiver
 * last, and frees each object slot it reads. It then calls the real method and, for a bool result,
 * writes 1 or 0 into the receiver's slot.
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
    unsafe class ISpeechRecogPlatWrapper_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits these lookups to members declared on ISpeechRecogPlatWrapper
            // itself, so an inherited method with a matching name is not found.
            BindingFlags flag = BindingFlags.Public | BindingFlags.DeclaredOnly | BindingFlags.Static | BindingFlags.Instance;
            MethodBase method;
            Type[] args;
            Type type = typeof(global::ISpeechRecogPlatWrapper);
            
            // The parameter type array must match the method's signature exactly, so only the
            // overload taking a single string is picked up.
            args = new Type[]{typeof(System.String)};
            method = type.GetMethod("playPcmAudioWithData", flag, null, args, null);
            // From here on, an interpreted call to playPcmAudioWithData runs
            // playPcmAudioWithData_0 against the interpreter stack.
            app.RegisterCLRMethodRedirection(method, playPcmAudioWithData_0);

            args = new Type[]{typeof(System.String)};
            method = type.GetMethod("playPcmAudioWithFilePath", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, playPcmAudioWithFilePath_1);

            // An empty type array selects the parameterless overload of stopPcmAudio.
            args = new Type[]{};
            method = type.GetMethod("stopPcmAudio", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, stopPcmAudio_2);

            args = new Type[]{};
            method = type.GetMethod("isRecordPermissionGranted", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, isRecordPermissionGranted_3);

            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("setHighVolLimit", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, setHighVolLimit_4);

            args = new Type[]{};
            method = type.GetMethod("startSpeech", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, startSpeech_5);

            args = new Type[]{};
            method = type.GetMethod("stopSpeech", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, stopSpeech_6);

            args = new Type[]{};
            method = type.GetMethod("cancelSpeech", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, cancelSpeech_7);
        }
        

        /// <summary>
        /// Takes the receiver and one string from the stack, calls the method and leaves its bool
        /// result in the receiver's slot.
        /// </summary>
        static unsafe StackObject* playPcmAudioWithData_0(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The call uses two slots, the receiver at esp-2 and the string at esp-1, so the
            // result goes to esp-2. For example, with esp at slot 10 the result is written to slot
            // 8, and slot 9 becomes the new top.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            // The string was pushed after the receiver, so it sits directly under esp and is read
            // first.
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.String l_pcmPath = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Releases the managed-object slot once its value is held in a local, so the stack no
            // longer holds that reference.
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            // The receiver's slot is the one __ret points to, so the result later overwrites it
            // after the receiver has been read and freed.
            global::ISpeechRecogPlatWrapper instance_of_this_method = (global::ISpeechRecogPlatWrapper)typeof(global::ISpeechRecogPlatWrapper).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.playPcmAudioWithData(l_pcmPath);

            __ret->ObjectType = ObjectTypes.Integer;
            // A bool goes back to script code as an Integer slot, holding 1 for true and 0 for
            // false.
            __ret->Value = result_of_this_method ? 1 : 0;
            // Returning one past the result slot leaves exactly the result on top of the stack.
            return __ret + 1;
        }

        /// <summary>
        /// Same two-slot layout and bool result as playPcmAudioWithData_0, passing the file path
        /// string instead.
        /// </summary>
        static unsafe StackObject* playPcmAudioWithFilePath_1(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.String l_pcmFilePath = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::ISpeechRecogPlatWrapper instance_of_this_method = (global::ISpeechRecogPlatWrapper)typeof(global::ISpeechRecogPlatWrapper).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.playPcmAudioWithFilePath(l_pcmFilePath);

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Handles a void call with only the receiver on the stack.
        /// </summary>
        static unsafe StackObject* stopPcmAudio_2(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Only the receiver is consumed and nothing is pushed, so esp-1 is both the receiver's
            // slot and the new top.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);


            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::ISpeechRecogPlatWrapper instance_of_this_method = (global::ISpeechRecogPlatWrapper)typeof(global::ISpeechRecogPlatWrapper).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.stopPcmAudio();

            // Returning __ret without advancing drops the receiver and leaves no value, which
            // matches the void return.
            return __ret;
        }

        /// <summary>
        /// Uses the same one-slot layout as stopPcmAudio_2, but writes the bool result into the
        /// receiver's freed slot and returns one past it.
        /// </summary>
        static unsafe StackObject* isRecordPermissionGranted_3(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);


            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::ISpeechRecogPlatWrapper instance_of_this_method = (global::ISpeechRecogPlatWrapper)typeof(global::ISpeechRecogPlatWrapper).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.isRecordPermissionGranted();

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        static unsafe StackObject* setHighVolLimit_4(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Two slots are consumed, the limit and the receiver, and no value is pushed.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // An Int32 argument is held in the slot's Value field itself, so it is read without
            // ToObject and its slot is not freed through the managed stack.
            System.Int32 l_limit = ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::ISpeechRecogPlatWrapper instance_of_this_method = (global::ISpeechRecogPlatWrapper)typeof(global::ISpeechRecogPlatWrapper).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.setHighVolLimit(l_limit);

            return __ret;
        }

        /// <summary>
        /// Receiver only, bool result written as 1 or 0, as in isRecordPermissionGranted_3.
        /// </summary>
        static unsafe StackObject* startSpeech_5(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);


            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::ISpeechRecogPlatWrapper instance_of_this_method = (global::ISpeechRecogPlatWrapper)typeof(global::ISpeechRecogPlatWrapper).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.startSpeech();

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Void, receiver-only call handled the same way as stopPcmAudio_2.
        /// </summary>
        static unsafe StackObject* stopSpeech_6(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);


            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::ISpeechRecogPlatWrapper instance_of_this_method = (global::ISpeechRecogPlatWrapper)typeof(global::ISpeechRecogPlatWrapper).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.stopSpeech();

            return __ret;
        }

        /// <summary>
        /// Void, receiver-only call handled the same way as stopPcmAudio_2.
        /// </summary>
        static unsafe StackObject* cancelSpeech_7(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);


            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::ISpeechRecogPlatWrapper instance_of_this_method = (global::ISpeechRecogPlatWrapper)typeof(global::ISpeechRecogPlatWrapper).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.cancelSpeech();

            return __ret;
        }



    }
}
