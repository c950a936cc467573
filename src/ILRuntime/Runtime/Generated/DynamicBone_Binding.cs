/*
 * Exposes the bool field m_SaveGame of a host DynamicBone to interpreted code through four
 * accessors. Two are boxed get and set; the other two are stack routines that store the bool as an
 * integer slot holding 1 or 0.
 */
using System;
using System.Reflection;

using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using AutoList = ILRuntime.Other.UncheckedList<object>;

namespace ILRuntime.Runtime.Generated
{
    [Beebyte.Obfuscator.SkipAttribute]
    unsafe class DynamicBone_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;
            FieldInfo field;
            Type type = typeof(global::DynamicBone);

            field = type.GetField("m_SaveGame", flag);
            app.RegisterCLRFieldGetter(field, get_m_SaveGame_0);
            app.RegisterCLRFieldSetter(field, set_m_SaveGame_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_SaveGame_0, AssignFromStack_m_SaveGame_0);


        }



        static object get_m_SaveGame_0(ref object o)
        {
            return ((global::DynamicBone)o).m_SaveGame;
        }

        static StackObject* CopyToStack_m_SaveGame_0(ref object o, ILIntepreter __intp, StackObject* __ret, AutoList __mStack)
        {
            var result_of_this_method = ((global::DynamicBone)o).m_SaveGame;
            // Bools travel as Integer slots: true becomes 1 and false becomes 0. The next free
            // slot, __ret + 1, is returned.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxing v to bool throws if v is null or holds another type.
        /// </summary>
        static void set_m_SaveGame_0(ref object o, object v)
        {
            ((global::DynamicBone)o).m_SaveGame = (System.Boolean)v;
        }

        static StackObject* AssignFromStack_m_SaveGame_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, AutoList __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Only a Value of exactly 1 is taken as true, which matches what CopyToStack writes.
            // The slot pointer is returned unchanged.
            System.Boolean @m_SaveGame = ptr_of_this_method->Value == 1;
            ((global::DynamicBone)o).m_SaveGame = @m_SaveGame;
            return ptr_of_this_method;
        }



    }
}
