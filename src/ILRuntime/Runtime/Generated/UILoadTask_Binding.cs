/*
 * Lets ILRuntime-interpreted code read and write four UILoadTask fields and call one of its
 * constructors without reflection. Register ties each field to a getter and setter for boxed
 * access and to a copy and assign pair that move values between the field and interpreter stack
 * slots. It also swaps the four-argument constructor for Ctor_0, which pulls the arguments off the
 * interpreter stack and pushes the new object. _actExecute is static, while the other three fields
 * belong to the instance passed in o.
 */
using System;
using System.Reflection;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.CLR.Utils;
using ILRuntime.Other;


namespace ILRuntime.Runtime.Generated
{
    [Beebyte.Obfuscator.Skip]
    unsafe class UILoadTask_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Because of DeclaredOnly, only members declared directly on UILoadTask are found, not
            // inherited ones.
            BindingFlags flag = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::UILoadTask);

            // Each field gets the same three registrations, so adding a field means repeating this
            // block with its own four accessors.
            field = type.GetField("_actExecute", flag);
            app.RegisterCLRFieldGetter(field, get__actExecute_0);
            app.RegisterCLRFieldSetter(field, set__actExecute_0);
            app.RegisterCLRFieldBinding(field, CopyToStack__actExecute_0, AssignFromStack__actExecute_0);
            field = type.GetField("m_UIPathData", flag);
            app.RegisterCLRFieldGetter(field, get_m_UIPathData_1);
            app.RegisterCLRFieldSetter(field, set_m_UIPathData_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_UIPathData_1, AssignFromStack_m_UIPathData_1);
            field = type.GetField("m_OnOpen", flag);
            app.RegisterCLRFieldGetter(field, get_m_OnOpen_2);
            app.RegisterCLRFieldSetter(field, set_m_OnOpen_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_OnOpen_2, AssignFromStack_m_OnOpen_2);
            field = type.GetField("m_Param", flag);
            app.RegisterCLRFieldGetter(field, get_m_Param_3);
            app.RegisterCLRFieldSetter(field, set_m_Param_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_Param_3, AssignFromStack_m_Param_3);

            // The type array has to match the constructor's parameter order exactly, because
            // Ctor_0 pops the arguments from the top of the stack in reverse of this order.
            args = new Type[]{typeof(System.String), typeof(System.Object), typeof(global::UILoadTask.OnOpenUIDelegate), typeof(System.Object[])};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }

        /// <summary>
        /// _actExecute is static, so o is not used in its four accessors.
        /// </summary>
        unsafe static object get__actExecute_0(ref object o)
        {
            return global::UILoadTask._actExecute;
        }
        unsafe static StackObject* CopyToStack__actExecute_0(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = global::UILoadTask._actExecute;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        unsafe static void set__actExecute_0(ref object o, object v)
        {
            global::UILoadTask._actExecute = (System.Action<global::UILoadTask>)v;
        }
        unsafe static StackObject* AssignFromStack__actExecute_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // IsDelegate lets CheckCLRTypes turn a delegate value from the stack into an
            // Action<UILoadTask> before the cast.
            System.Action<global::UILoadTask> @_actExecute = (System.Action<global::UILoadTask>)typeof(System.Action<global::UILoadTask>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack), ILRuntime.CLR.Utils.Extensions.TypeFlags.IsDelegate);
            global::UILoadTask._actExecute = @_actExecute;

            return ptr_of_this_method;
        }

        unsafe static object get_m_UIPathData_1(ref object o)
        {
            // The instance accessors cast o to UILoadTask, so an object of another type throws
            // InvalidCastException and a null o throws NullReferenceException.
            return ((global::UILoadTask)o).m_UIPathData;
        }
        unsafe static StackObject* CopyToStack_m_UIPathData_1(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::UILoadTask)o).m_UIPathData;
            object obj_result_of_this_method = result_of_this_method;
            // An adaptor object wraps an instance of an interpreted type, so its ILInstance is
            // pushed instead, and script code gets back the instance it stored rather than the
            // wrapper.
            if(obj_result_of_this_method is CrossBindingAdaptorType)
            {    
                // Both pushes for this object-typed field pass true as the last argument, unlike
                // the pushes for the other fields.
                return ILIntepreter.PushObject(__ret, __mStack, (((CrossBindingAdaptorType)obj_result_of_this_method).ILInstance), true);
            }
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method, true);
        }

        unsafe static void set_m_UIPathData_1(ref object o, object v)
        {
            ((global::UILoadTask)o).m_UIPathData = (System.Object)v;
        }
        unsafe static StackObject* AssignFromStack_m_UIPathData_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // No IsDelegate flag here, because the field is a plain object and the stack value
            // only has to pass the object type check.
            System.Object @m_UIPathData = (System.Object)typeof(System.Object).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::UILoadTask)o).m_UIPathData = @m_UIPathData;
            return ptr_of_this_method;
        }

        unsafe static object get_m_OnOpen_2(ref object o)
        {
            return ((global::UILoadTask)o).m_OnOpen;
        }
        unsafe static StackObject* CopyToStack_m_OnOpen_2(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::UILoadTask)o).m_OnOpen;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        unsafe static void set_m_OnOpen_2(ref object o, object v)
        {
            ((global::UILoadTask)o).m_OnOpen = (global::UILoadTask.OnOpenUIDelegate)v;
        }
        unsafe static StackObject* AssignFromStack_m_OnOpen_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The stack value goes through the same delegate check as in the constructor before it
            // is stored in m_OnOpen.
            global::UILoadTask.OnOpenUIDelegate @m_OnOpen = (global::UILoadTask.OnOpenUIDelegate)typeof(global::UILoadTask.OnOpenUIDelegate).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack), ILRuntime.CLR.Utils.Extensions.TypeFlags.IsDelegate);
            ((global::UILoadTask)o).m_OnOpen = @m_OnOpen;

            return ptr_of_this_method;
        }

        unsafe static object get_m_Param_3(ref object o)
        {
            return ((global::UILoadTask)o).m_Param;
        }
        unsafe static StackObject* CopyToStack_m_Param_3(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::UILoadTask)o).m_Param;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        unsafe static void set_m_Param_3(ref object o, object v)
        {
            ((global::UILoadTask)o).m_Param = (System.Object[])v;
        }
        unsafe static StackObject* AssignFromStack_m_Param_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Setting m_Param stores the array reference taken from the stack and does not copy
            // its elements.
            System.Object[] @m_Param = (System.Object[])typeof(System.Object[]).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::UILoadTask)o).m_Param = @m_Param;
            return ptr_of_this_method;
        }


        /// <summary>
        /// The four constructor arguments sit in stack order PkgName, objData, OnOpen, Param, with
        /// Param on top at __esp - 1. For example, if __esp points just past Param, the slots read
        /// are __esp - 1 (Param), -2 (OnOpen), -3 (objData) and -4 (PkgName).
        /// </summary>
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The result goes into the lowest argument slot, so four slots are consumed and one is
            // produced, which shrinks the stack by three.
            StackObject* __ret = ILIntepreter.Minus(__esp, 4);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Object[] @Param = (System.Object[])typeof(System.Object[]).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Each slot is freed right after its value has been read, so the object it held is
            // released before __ret is written over.
            __intp.Free(ptr_of_this_method);


            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            // The callback is converted with IsDelegate, so a delegate from script code can be
            // passed as a UILoadTask.OnOpenUIDelegate.
            global::UILoadTask.OnOpenUIDelegate @OnOpen = (global::UILoadTask.OnOpenUIDelegate)typeof(global::UILoadTask.OnOpenUIDelegate).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack), ILRuntime.CLR.Utils.Extensions.TypeFlags.IsDelegate);
            __intp.Free(ptr_of_this_method);


            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            System.Object @objData = (System.Object)typeof(System.Object).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);


            ptr_of_this_method = ILIntepreter.Minus(__esp, 4);
            System.String @PkgName = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);


            // The arguments were read in reverse, but they are passed here in declaration order.
            var result_of_this_method = new global::UILoadTask(PkgName, objData, OnOpen, Param);

            // PushObject writes the new instance at __ret and returns the pointer past it, which
            // becomes the interpreter's new stack top.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



    }
}
