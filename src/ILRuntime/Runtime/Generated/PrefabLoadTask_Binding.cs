/*
 * Lets interpreted script code construct the host type PrefabLoadTask and read or write its public
 * delegate field m_delUIItemLoad. Register resolves that field and one six-parameter constructor,
 * then installs the handlers. Ctor_0 pops all six constructor arguments off the interpreter stack,
 * builds the object and pushes it. The field handlers pass the delegate through the __mStack
 * object list and convert incoming values with the IsDelegate flag.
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
    unsafe class PrefabLoadTask_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::PrefabLoadTask);

            // This field's type is UILoadTask.OnLoadUIItemDelegate, not the
            // PrefabLoadTask.OnPrefabLoadDelegate that the constructor takes.
            field = type.GetField("m_delUIItemLoad", flag);
            app.RegisterCLRFieldGetter(field, get_m_delUIItemLoad_0);
            app.RegisterCLRFieldSetter(field, set_m_delUIItemLoad_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_delUIItemLoad_0, AssignFromStack_m_delUIItemLoad_0);

            // The six types must match the constructor's parameters in declaration order, or
            // GetConstructor will not select it.
            args = new Type[]{typeof(System.String), typeof(global::PrefabLoadTask.OnPrefabLoadDelegate), typeof(UnityEngine.GameObject), typeof(System.Object), typeof(System.Object), typeof(System.Object)};
            method = type.GetConstructor(flag, null, args, null);
            // Redirecting the constructor means a script-side new PrefabLoadTask with these
            // argument types runs Ctor_0.
            app.RegisterCLRMethodRedirection(method, Ctor_0);


        }


        static object get_m_delUIItemLoad_0(ref object o)
        {
            return ((global::PrefabLoadTask)o).m_delUIItemLoad;
        }

        static StackObject* CopyToStack_m_delUIItemLoad_0(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::PrefabLoadTask)o).m_delUIItemLoad;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_m_delUIItemLoad_0(ref object o, object v)
        {
            ((global::PrefabLoadTask)o).m_delUIItemLoad = (global::UILoadTask.OnLoadUIItemDelegate)v;
        }
        static StackObject* AssignFromStack_m_delUIItemLoad_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // TypeFlags.IsDelegate makes CheckCLRTypes treat the stack value as a delegate before
            // the cast to the field's delegate type.
            global::UILoadTask.OnLoadUIItemDelegate @m_delUIItemLoad = (global::UILoadTask.OnLoadUIItemDelegate)typeof(global::UILoadTask.OnLoadUIItemDelegate).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack), ILRuntime.CLR.Utils.Extensions.TypeFlags.IsDelegate);
            ((global::PrefabLoadTask)o).m_delUIItemLoad = @m_delUIItemLoad;
            return ptr_of_this_method;
        }

        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // A constructor has no instance slot, so exactly six argument slots are consumed. The
            // new object is then written over the first argument's slot at __esp-6.
            StackObject* __ret = ILIntepreter.Minus(__esp, 6);


            // Arguments are read from the top of the stack downward. __esp-1 holds the last
            // parameter, objectHolder, and __esp-6 holds the first, loadFilePath. Each slot is
            // freed once its value has been taken.
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Object objectHolder = (System.Object)typeof(System.Object).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Object loadObject = (System.Object)typeof(System.Object).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            System.Object userData = (System.Object)typeof(System.Object).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 4);
            UnityEngine.GameObject loadRootObject = (UnityEngine.GameObject)typeof(UnityEngine.GameObject).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 5);
            // The callback uses the IsDelegate conversion because it may arrive from script code
            // as a delegate value.
            global::PrefabLoadTask.OnPrefabLoadDelegate callBackFunc = (global::PrefabLoadTask.OnPrefabLoadDelegate)typeof(global::PrefabLoadTask.OnPrefabLoadDelegate).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack), ILRuntime.CLR.Utils.Extensions.TypeFlags.IsDelegate);
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 6);
            System.String loadFilePath = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);


            // The locals are passed back in declaration order, reversing the order in which they
            // were read from the stack.
            var result_of_this_method = new global::PrefabLoadTask(loadFilePath, callBackFunc, loadRootObject, userData, loadObject, objectHolder);

            // PushObject stores the new instance at __ret and returns __ret + 1, so six slots
            // consumed leave one result behind.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



    }
}
