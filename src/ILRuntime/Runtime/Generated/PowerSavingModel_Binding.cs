/*
 * Lets interpreted script code call two public instance methods and read or write two public
 * fields of the host type PowerSavingModel without going through reflection at call time. Register
 * resolves each member once and hands the interpreter a set of static handlers. Method handlers
 * read arguments off the interpreter's StackObject stack and call the real method. Field handlers
 * come in two pairs: the getter and setter work on boxed objects, while CopyToStack and
 * AssignFromStack move the value directly between the field and a stack slot.
 */
using System;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Other;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
namespace ILRuntime.Runtime.Generated
{
    [Beebyte.Obfuscator.Skip]
    unsafe partial class PowerSavingModel_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly together with Public means only public members declared on
            // PowerSavingModel itself are found, not ones it inherits.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::PowerSavingModel);
            // The exact parameter list picks the SetCameraPowerSaving overload that takes a single
            // Boolean.
            args = new Type[]{typeof(System.Boolean)};
            method = type.GetMethod("SetCameraPowerSaving", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetCameraPowerSaving_0);
            args = new Type[]{};
            method = type.GetMethod("ResetCamera", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, ResetCamera_1);


            // Each field gets boxed accessors and a pair of raw stack accessors, so the
            // interpreter can use whichever form it needs.
            field = type.GetField("SceneWaitTime", flag);
            app.RegisterCLRFieldGetter(field, get_SceneWaitTime_0);
            app.RegisterCLRFieldSetter(field, set_SceneWaitTime_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_SceneWaitTime_0, AssignFromStack_SceneWaitTime_0);
            field = type.GetField("IsAnyInput", flag);
            app.RegisterCLRFieldGetter(field, get_IsAnyInput_1);
            app.RegisterCLRFieldSetter(field, set_IsAnyInput_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_IsAnyInput_1, AssignFromStack_IsAnyInput_1);


        }


        static StackObject* SetCameraPowerSaving_0(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The call uses two slots: the instance at __esp-2 and isOpen at __esp-1. The method
            // returns void, so the stack top goes back to the instance's slot and nothing is
            // pushed.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The interpreter stores a Boolean as an integer in Value. Only 1 counts as true, so a
            // stored 2 would read as false.
            System.Boolean @isOpen = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::PowerSavingModel instance_of_this_method = (global::PowerSavingModel)typeof(global::PowerSavingModel).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The instance has already been copied into a local, so its slot can be released
            // before the call.
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.SetCameraPowerSaving(@isOpen);

            return __ret;
        }

        static StackObject* ResetCamera_1(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // ResetCamera takes no arguments, so only the instance slot at __esp-1 is consumed.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::PowerSavingModel instance_of_this_method = (global::PowerSavingModel)typeof(global::PowerSavingModel).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.ResetCamera();

            return __ret;
        }


        static object get_SceneWaitTime_0(ref object o)
        {
            return ((global::PowerSavingModel)o).SceneWaitTime;
        }

        /// <summary>
        /// The setter unboxes v as Single. A boxed double or int would throw InvalidCastException
        /// instead of converting.
        /// </summary>
        static void set_SceneWaitTime_0(ref object o, object v)
        {
            ((global::PowerSavingModel)o).SceneWaitTime = (System.Single)v;
        }
        static object get_IsAnyInput_1(ref object o)
        {
            return ((global::PowerSavingModel)o).IsAnyInput;
        }

        static StackObject* CopyToStack_IsAnyInput_1(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::PowerSavingModel)o).IsAnyInput;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        static void set_IsAnyInput_1(ref object o, object v)
        {
            ((global::PowerSavingModel)o).IsAnyInput = (System.Boolean)v;
        }
        static StackObject* AssignFromStack_IsAnyInput_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Reads the Boolean the same way, where only 1 is true. The pointer is returned
            // unchanged because assigning a field does not push anything.
            System.Boolean @IsAnyInput = ptr_of_this_method->Value == 1;
            ((global::PowerSavingModel)o).IsAnyInput = IsAnyInput;
            return ptr_of_this_method;
        }


    }
}
