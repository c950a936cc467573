/*
 * Lets interpreted code build and use List<UnityEngine.GameObject> through direct native calls
 * instead of reflective invokes. This covers its two constructors and its common read, edit and
 * sort operations. Register resolves each member by name and exact parameter types and binds it to
 * a static handler. Each handler reads its arguments from the top of the interpreter stack
 * downward: the last parameter comes first and the receiver last. Object slots are converted with
 * ToObject and CheckCLRTypes and then freed, and the real List member is called. Void members
 * return the lowest consumed slot as the new top, and members with a result write it there and
 * return one past it.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    [global::Beebyte.Obfuscator.Skip]
    unsafe class System_Collections_Generic_List_1_GameObject_Binding
    {
        public unsafe static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // The same flags serve every lookup, including the constructors at the end.
            // DeclaredOnly restricts matches to members List<GameObject> declares itself, which
            // holds for every member looked up here.
            BindingFlags flag = global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.DeclaredOnly;
            MethodBase method;
            Type[] args;
            Type type = typeof(System.Collections.Generic.List<global::UnityEngine.GameObject>);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("get_Item", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_Item_0);

            args = new Type[]{typeof(global::UnityEngine.GameObject)};
            method = type.GetMethod("Add", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Add_1);

            args = new Type[]{};
            method = type.GetMethod("get_Count", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_Count_2);

            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("RemoveAt", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, RemoveAt_3);

            args = new Type[]{};
            method = type.GetMethod("Clear", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Clear_4);

            args = new Type[]{typeof(System.Int32), typeof(global::UnityEngine.GameObject)};
            method = type.GetMethod("set_Item", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_Item_5);

            args = new Type[]{typeof(global::UnityEngine.GameObject)};
            method = type.GetMethod("Remove", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Remove_6);

            args = new Type[]{typeof(global::UnityEngine.GameObject)};
            method = type.GetMethod("Contains", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Contains_7);

            args = new Type[]{typeof(System.Collections.Generic.IEnumerable<global::UnityEngine.GameObject>)};
            method = type.GetMethod("AddRange", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, AddRange_8);

            // Exact parameter types pick one overload: of List's several Sort overloads only
            // Sort(Comparison<GameObject>) is matched and redirected.
            args = new Type[]{typeof(System.Comparison<global::UnityEngine.GameObject>)};
            method = type.GetMethod("Sort", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Sort_9);

            args = new Type[]{typeof(System.Int32), typeof(System.Int32)};
            method = type.GetMethod("RemoveRange", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, RemoveRange_10);

            args = new Type[]{};
            // GetConstructor with an empty type array selects the parameterless constructor, and
            // the int array below selects the capacity constructor.
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_1);
        }


        static unsafe ILRuntime.Runtime.Stack.StackObject* get_Item_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, ILRuntime.Other.UncheckedList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // The index is on top of the stack and the receiver under it. The fetched element
            // replaces the receiver, so two slots become one.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // The int index lives directly in its slot, so it is read in place and never freed.
            System.Int32 @index = ptr_of_this_method->Value;

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            System.Collections.Generic.List<global::UnityEngine.GameObject> instance_of_this_method = (System.Collections.Generic.List<global::UnityEngine.GameObject>)typeof(System.Collections.Generic.List<global::UnityEngine.GameObject>).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Only slots converted to objects are released. Value slots such as the index need no
            // release.
            __intp.Free(ptr_of_this_method);

            // An index outside 0..Count-1 makes the indexer throw ArgumentOutOfRangeException.
            var result_of_this_method = instance_of_this_method[@index];

            // PushObject stores the element as an object at __ret and returns the stack top that
            // follows it.
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* Add_1(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, ILRuntime.Other.UncheckedList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // Item and receiver are both consumed, and returning __ret itself leaves nothing
            // behind because Add returns void.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // The item is on top because arguments are pushed after the receiver, so it is
            // converted and freed first.
            global::UnityEngine.GameObject @item = (global::UnityEngine.GameObject)typeof(global::UnityEngine.GameObject).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            System.Collections.Generic.List<global::UnityEngine.GameObject> instance_of_this_method = (System.Collections.Generic.List<global::UnityEngine.GameObject>)typeof(System.Collections.Generic.List<global::UnityEngine.GameObject>).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // List.Add accepts null and duplicates, so the same GameObject can appear more than
            // once.
            instance_of_this_method.Add(@item);

            return __ret;
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* get_Count_2(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, ILRuntime.Other.UncheckedList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // Count takes only the receiver, so its result reuses that single slot.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            System.Collections.Generic.List<global::UnityEngine.GameObject> instance_of_this_method = (System.Collections.Generic.List<global::UnityEngine.GameObject>)typeof(System.Collections.Generic.List<global::UnityEngine.GameObject>).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.Count;
            // The count is stored inline as an Integer, and __ret + 1 leaves that one value on the
            // stack.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* RemoveAt_3(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, ILRuntime.Other.UncheckedList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            System.Int32 @index = ptr_of_this_method->Value;

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            System.Collections.Generic.List<global::UnityEngine.GameObject> instance_of_this_method = (System.Collections.Generic.List<global::UnityEngine.GameObject>)typeof(System.Collections.Generic.List<global::UnityEngine.GameObject>).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // Later elements shift down by one. For example, with 4 items RemoveAt(1) leaves the
            // old items 0, 2 and 3 at indexes 0, 1 and 2. An index outside 0..Count-1 throws
            // ArgumentOutOfRangeException.
            instance_of_this_method.RemoveAt(@index);

            return __ret;
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* Clear_4(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, ILRuntime.Other.UncheckedList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // Clear consumes only the receiver and returns __ret, leaving the stack one slot
            // shorter than on entry.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            System.Collections.Generic.List<global::UnityEngine.GameObject> instance_of_this_method = (System.Collections.Generic.List<global::UnityEngine.GameObject>)typeof(System.Collections.Generic.List<global::UnityEngine.GameObject>).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.Clear();

            return __ret;
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* set_Item_5(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, ILRuntime.Other.UncheckedList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // The setter uses three slots: the receiver deepest, then the index, then the value on
            // top. None remain afterwards because the setter returns nothing.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // The value is read first because, as the last parameter, it is the topmost slot.
            global::UnityEngine.GameObject value = (global::UnityEngine.GameObject)typeof(global::UnityEngine.GameObject).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            System.Int32 @index = ptr_of_this_method->Value;

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            System.Collections.Generic.List<global::UnityEngine.GameObject> instance_of_this_method = (System.Collections.Generic.List<global::UnityEngine.GameObject>)typeof(System.Collections.Generic.List<global::UnityEngine.GameObject>).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // Assignment only replaces an existing element. Any index outside 0..Count-1,
            // including Count itself, throws ArgumentOutOfRangeException rather than appending.
            instance_of_this_method[@index] = value;

            return __ret;
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* Remove_6(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, ILRuntime.Other.UncheckedList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::UnityEngine.GameObject @item = (global::UnityEngine.GameObject)typeof(global::UnityEngine.GameObject).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            System.Collections.Generic.List<global::UnityEngine.GameObject> instance_of_this_method = (System.Collections.Generic.List<global::UnityEngine.GameObject>)typeof(System.Collections.Generic.List<global::UnityEngine.GameObject>).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // Remove deletes only the first matching element and reports whether a match was
            // found, so one call removes at most one entry even when duplicates are present.
            var result_of_this_method = instance_of_this_method.Remove(@item);

            __ret->ObjectType = ObjectTypes.Integer;
            // The bool result is encoded in an Integer slot, 1 for true and 0 for false.
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* Contains_7(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, ILRuntime.Other.UncheckedList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::UnityEngine.GameObject @item = (global::UnityEngine.GameObject)typeof(global::UnityEngine.GameObject).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            System.Collections.Generic.List<global::UnityEngine.GameObject> instance_of_this_method = (System.Collections.Generic.List<global::UnityEngine.GameObject>)typeof(System.Collections.Generic.List<global::UnityEngine.GameObject>).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // Contains scans the list with the default equality comparer for GameObject, so its
            // cost grows with Count.
            var result_of_this_method = instance_of_this_method.Contains(@item);

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AddRange_8(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, ILRuntime.Other.UncheckedList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // The argument only has to convert to an IEnumerable<GameObject>; it is not limited to
            // another List.
            System.Collections.Generic.IEnumerable<global::UnityEngine.GameObject> collection = (System.Collections.Generic.IEnumerable<global::UnityEngine.GameObject>)typeof(System.Collections.Generic.IEnumerable<global::UnityEngine.GameObject>).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            System.Collections.Generic.List<global::UnityEngine.GameObject> instance_of_this_method = (System.Collections.Generic.List<global::UnityEngine.GameObject>)typeof(System.Collections.Generic.List<global::UnityEngine.GameObject>).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // AddRange appends the collection's items after the current ones in enumeration order.
            // A null collection throws ArgumentNullException.
            instance_of_this_method.AddRange(collection);

            return __ret;
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* Sort_9(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, ILRuntime.Other.UncheckedList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // Unlike the other conversions, this one passes TypeFlags.IsDelegate, so CheckCLRTypes
            // handles the argument as a delegate before the cast to Comparison<GameObject>.
            System.Comparison<global::UnityEngine.GameObject> comparison = (System.Comparison<global::UnityEngine.GameObject>)typeof(System.Comparison<global::UnityEngine.GameObject>).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack), ILRuntime.CLR.Utils.Extensions.TypeFlags.IsDelegate);
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            System.Collections.Generic.List<global::UnityEngine.GameObject> instance_of_this_method = (System.Collections.Generic.List<global::UnityEngine.GameObject>)typeof(System.Collections.Generic.List<global::UnityEngine.GameObject>).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // List.Sort is not stable, so elements the comparison rates equal may swap relative
            // order. The comparison is called many times during the sort.
            instance_of_this_method.Sort(comparison);

            return __ret;
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* RemoveRange_10(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, ILRuntime.Other.UncheckedList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // RemoveRange has two int parameters plus the receiver, so three slots are consumed
            // and none are left behind.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // Count is read before index because the last parameter sits on top. Swapping the two
            // Minus offsets would swap the arguments passed to RemoveRange.
            System.Int32 count = ptr_of_this_method->Value;

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            System.Int32 index = ptr_of_this_method->Value;

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            System.Collections.Generic.List<global::UnityEngine.GameObject> instance_of_this_method = (System.Collections.Generic.List<global::UnityEngine.GameObject>)typeof(System.Collections.Generic.List<global::UnityEngine.GameObject>).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // For example, with 6 items RemoveRange(2, 3) removes indexes 2, 3 and 4 and leaves 3
            // items. A negative index or count, or index + count above Count, throws.
            instance_of_this_method.RemoveRange(index, count);

            return __ret;
        }


        static unsafe ILRuntime.Runtime.Stack.StackObject* Ctor_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, ILRuntime.Other.UncheckedList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // A constructor call has no receiver on the stack, so with no arguments __ret is the
            // current top. The new list is pushed there, growing the stack by one.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 0);


            var result_of_this_method = new System.Collections.Generic.List<global::UnityEngine.GameObject>();

            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* Ctor_1(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, ILRuntime.Other.UncheckedList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // The capacity argument's slot is the one the new list overwrites, so one slot goes in
            // and one comes out.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            System.Int32 capacity = ptr_of_this_method->Value;


            // Capacity only presizes storage, and the list still starts with Count 0. A negative
            // capacity throws ArgumentOutOfRangeException.
            var result_of_this_method = new System.Collections.Generic.List<global::UnityEngine.GameObject>(capacity);

            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


    }
}
