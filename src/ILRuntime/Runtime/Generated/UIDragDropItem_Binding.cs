/*
 * Exposes three public fields of UIDragDropItem to interpreted code: Register looks each field up
 * by reflection and gives the AppDomain four accessors per field. The object-based getter and
 * setter box and unbox values. The CopyToStack and AssignFromStack pair move the value directly
 * between the field and an interpreter StackObject slot. Register must run on the AppDomain before
 * interpreted code touches these fields, or these accessors are not used.
 */
using System;
using System.Reflection;

using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using AutoList = ILRuntime.Other.UncheckedList<object>;

namespace ILRuntime.Runtime.Generated
{
    [Beebyte.Obfuscator.Skip]
    unsafe class UIDragDropItem_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookup to fields declared on UIDragDropItem itself, so a
            // field inherited from a base class would not be found by name.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field;
            System.Type[] args;
            Type type = typeof(global::UIDragDropItem);

            // Each field gets the same three registrations, and the numeric suffix on the accessor
            // names groups the four functions that belong to one field.
            field = type.GetField("restriction", flag);
            app.RegisterCLRFieldGetter(field, get_restriction_0);
            app.RegisterCLRFieldSetter(field, set_restriction_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_restriction_0, AssignFromStack_restriction_0);
            field = type.GetField("cloneOnDrag", flag);
            app.RegisterCLRFieldGetter(field, get_cloneOnDrag_1);
            app.RegisterCLRFieldSetter(field, set_cloneOnDrag_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_cloneOnDrag_1, AssignFromStack_cloneOnDrag_1);
            field = type.GetField("interactable", flag);
            app.RegisterCLRFieldGetter(field, get_interactable_2);
            app.RegisterCLRFieldSetter(field, set_interactable_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_interactable_2, AssignFromStack_interactable_2);
        }
        static object get_restriction_0(ref object o)
        {
            return ((global::UIDragDropItem)o).restriction;
        }
        /// <summary>
        /// The enum value is pushed as an object through PushObject, which returns the slot just
        /// past the one it filled, the new stack top.
        /// </summary>
        static StackObject* CopyToStack_restriction_0(ref object o, ILIntepreter __intp, StackObject* __ret, AutoList __mStack)
        {
            global::UIDragDropItem.Restriction result_of_this_method = ((global::UIDragDropItem)o).restriction;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        static void set_restriction_0(ref object o, object v)
        {
            ((global::UIDragDropItem)o).restriction = (global::UIDragDropItem.Restriction)v;
        }
        static StackObject* AssignFromStack_restriction_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, AutoList __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // CheckCLRTypes with the enum and value-type flags converts whatever ToObject yields
            // for the slot into the Restriction enum before the cast.
            global::UIDragDropItem.Restriction @restriction = (global::UIDragDropItem.Restriction)typeof(global::UIDragDropItem.Restriction).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack), Extensions.TypeFlags.IsEnum | Extensions.TypeFlags.IsValueType);
            ((global::UIDragDropItem)o).restriction = @restriction;
            // The pointer it was given is returned without moving it, since this accessor only
            // reads the slot.
            return ptr_of_this_method;
        }

        static object get_cloneOnDrag_1(ref object o)
        {
            return ((global::UIDragDropItem)o).cloneOnDrag;
        }
        /// <summary>
        /// Booleans are not boxed here: the slot is tagged Integer and holds 1 for true or 0 for
        /// false, and the pointer one slot past it is returned as the new stack top.
        /// </summary>
        static StackObject* CopyToStack_cloneOnDrag_1(ref object o, ILIntepreter __intp, StackObject* __ret, AutoList __mStack)
        {
            bool result_of_this_method = ((global::UIDragDropItem)o).cloneOnDrag;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }
        static void set_cloneOnDrag_1(ref object o, object v)
        {
            ((global::UIDragDropItem)o).cloneOnDrag = (bool)v;
        }
        static StackObject* AssignFromStack_cloneOnDrag_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, AutoList __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Only a stored value of exactly 1 reads as true, so 0 or any other integer, such as
            // 2, becomes false.
            bool @cloneOnDrag = ptr_of_this_method->Value == 1;
            ((global::UIDragDropItem)o).cloneOnDrag = @cloneOnDrag;
            return ptr_of_this_method;
        }

        static object get_interactable_2(ref object o)
        {
            return ((global::UIDragDropItem)o).interactable;
        }
        /// <summary>
        /// Uses the same Integer 1/0 encoding as the cloneOnDrag copy above.
        /// </summary>
        static StackObject* CopyToStack_interactable_2(ref object o, ILIntepreter __intp, StackObject* __ret, AutoList __mStack)
        {
            bool result_of_this_method = ((global::UIDragDropItem)o).interactable;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }
        static void set_interactable_2(ref object o, object v)
        {
            ((global::UIDragDropItem)o).interactable = (bool)v;
        }
        static StackObject* AssignFromStack_interactable_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, AutoList __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // As with cloneOnDrag, the comparison against 1 turns every value other than 1 into
            // false.
            bool @interactable = ptr_of_this_method->Value == 1;
            ((global::UIDragDropItem)o).interactable = @interactable;
            return ptr_of_this_method;
        }
    }
}
