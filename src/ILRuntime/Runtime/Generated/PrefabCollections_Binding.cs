/*
 * Gives interpreted script code direct access to the public array field mItems on the host type
 * PrefabCollections. Register connects four handlers to that field: a boxed getter and setter, and
 * CopyToStack and AssignFromStack. The last two move the array reference between the field and the
 * interpreter's stack, which stores object references in the __mStack list.
 */
using System;
using System.Reflection;
using ILRuntime.CLR.Utils;
using ILRuntime.Other;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
namespace ILRuntime.Runtime.Generated
{
    [Beebyte.Obfuscator.Skip]
    unsafe class PrefabCollections_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::PrefabCollections);

            // mItems must be a public field declared directly on PrefabCollections, because the
            // flags exclude inherited members.
            field = type.GetField("mItems", flag);
            app.RegisterCLRFieldGetter(field, get_mItems_0);
            app.RegisterCLRFieldSetter(field, set_mItems_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_mItems_0, AssignFromStack_mItems_0);


        }



        static object get_mItems_0(ref object o)
        {
            return ((global::PrefabCollections)o).mItems;
        }

        static StackObject* CopyToStack_mItems_0(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::PrefabCollections)o).mItems;
            // An array is a reference type, so PushObject stores it in __mStack and returns the
            // slot after the pushed one.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_mItems_0(ref object o, object v)
        {
            ((global::PrefabCollections)o).mItems = (global::PrefabItem[])v;
        }
        static StackObject* AssignFromStack_mItems_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The stack value is turned back into an object, passed through CheckCLRTypes, and
            // cast to PrefabItem[]. A value of any other type makes the cast throw.
            global::PrefabItem[] @mItems = (global::PrefabItem[])typeof(global::PrefabItem[]).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::PrefabCollections)o).mItems = mItems;
            // The pointer is not advanced, because storing a field leaves nothing on the stack.
            return ptr_of_this_method;
        }


    }
}
