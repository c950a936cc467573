/*
 * Exposes four public fields of the host type PrefabItem to interpreted script code: a GameObject,
 * a Transform, a string and an int. Register gives each field four handlers, and the numeric
 * suffix _0 through _3 keeps each field's set of handlers apart. Reference-typed fields travel
 * through the __mStack object list using PushObject and StackObject.ToObject. The int field nCount
 * is read and written directly in a stack slot's Value.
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
    unsafe class PrefabItem_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::PrefabItem);

            // Each field is looked up by name using the same public, declared-only flags, so a
            // renamed or inherited field will not be found here.
            field = type.GetField("mPrefab", flag);
            app.RegisterCLRFieldGetter(field, get_mPrefab_0);
            app.RegisterCLRFieldSetter(field, set_mPrefab_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_mPrefab_0, AssignFromStack_mPrefab_0);
            field = type.GetField("mRootTr", flag);
            app.RegisterCLRFieldGetter(field, get_mRootTr_1);
            app.RegisterCLRFieldSetter(field, set_mRootTr_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_mRootTr_1, AssignFromStack_mRootTr_1);
            field = type.GetField("compName", flag);
            app.RegisterCLRFieldGetter(field, get_compName_2);
            app.RegisterCLRFieldSetter(field, set_compName_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_compName_2, AssignFromStack_compName_2);
            field = type.GetField("nCount", flag);
            app.RegisterCLRFieldGetter(field, get_nCount_3);
            app.RegisterCLRFieldSetter(field, set_nCount_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_nCount_3, AssignFromStack_nCount_3);


        }



        static object get_mPrefab_0(ref object o)
        {
            return ((global::PrefabItem)o).mPrefab;
        }

        static StackObject* CopyToStack_mPrefab_0(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::PrefabItem)o).mPrefab;
            // GameObject is a reference type, so the value goes into __mStack, and the returned
            // pointer is the next free slot.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// This is a reference cast, so a null v is stored as null, while an object of an unrelated
        /// type throws InvalidCastException.
        /// </summary>
        static void set_mPrefab_0(ref object o, object v)
        {
            ((global::PrefabItem)o).mPrefab = (UnityEngine.GameObject)v;
        }
        static StackObject* AssignFromStack_mPrefab_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Converts the stack slot back into an object, runs it through CheckCLRTypes, and
            // casts it to GameObject before storing it.
            UnityEngine.GameObject @mPrefab = (UnityEngine.GameObject)typeof(UnityEngine.GameObject).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::PrefabItem)o).mPrefab = mPrefab;
            return ptr_of_this_method;
        }


        static object get_mRootTr_1(ref object o)
        {
            return ((global::PrefabItem)o).mRootTr;
        }

        static StackObject* CopyToStack_mRootTr_1(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::PrefabItem)o).mRootTr;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_mRootTr_1(ref object o, object v)
        {
            ((global::PrefabItem)o).mRootTr = (UnityEngine.Transform)v;
        }
        static StackObject* AssignFromStack_mRootTr_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Follows the same pattern as mPrefab, with the value typed as Transform.
            UnityEngine.Transform @mRootTr = (UnityEngine.Transform)typeof(UnityEngine.Transform).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::PrefabItem)o).mRootTr = mRootTr;
            return ptr_of_this_method;
        }


        static object get_compName_2(ref object o)
        {
            return ((global::PrefabItem)o).compName;
        }

        static StackObject* CopyToStack_compName_2(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::PrefabItem)o).compName;
            // A string is pushed as an object reference, just like the Unity object fields above.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_compName_2(ref object o, object v)
        {
            ((global::PrefabItem)o).compName = (System.String)v;
        }
        static StackObject* AssignFromStack_compName_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @compName = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::PrefabItem)o).compName = compName;
            return ptr_of_this_method;
        }


        static object get_nCount_3(ref object o)
        {
            return ((global::PrefabItem)o).nCount;
        }

        static StackObject* CopyToStack_nCount_3(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::PrefabItem)o).nCount;
            // Unlike the reference fields, nCount is stored directly in the slot. For example, a
            // count of 5 becomes ObjectType Integer with Value 5, and the returned pointer is
            // __ret + 1.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// The setter unboxes v as Int32, so a boxed long or short throws InvalidCastException
        /// instead of being converted.
        /// </summary>
        static void set_nCount_3(ref object o, object v)
        {
            ((global::PrefabItem)o).nCount = (System.Int32)v;
        }
        static StackObject* AssignFromStack_nCount_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Reads Value as it is, without checking the slot's ObjectType, so the caller must
            // have stored an integer there.
            System.Int32 @nCount = ptr_of_this_method->Value;
            ((global::PrefabItem)o).nCount = nCount;
            return ptr_of_this_method;
        }


    }
}
