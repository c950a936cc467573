/*
 * Redirects interpreted calls to Invoke on ten closed System.Action delegate types to hand-written
 * native handlers. Each class pairs a Register method with an Invoke_0 handler. Register looks up
 * the delegate type's Invoke by its exact parameter types and passes it with Invoke_0 to
 * AppDomain.RegisterCLRMethodRedirection. Invoke_0 reads the arguments off the interpreter stack
 * from the top down, converts reference values to CLR objects, releases those slots, then reads
 * the delegate below them, invokes it and returns the delegate's slot as the result pointer. The
 * classes share no state, and each Invoke_0 is private and referenced only from its Register, so
 * it is reached only once Register has run on an AppDomain.
 */
using System;
namespace ILRuntime.Runtime.Generated {
    using System;
    [Beebyte.Obfuscator.SkipAttribute]
    unsafe class System_Action_2_List_1_ILTypeInstance_List_1_ILTypeInstance_Binding {
        /// <summary>
        /// Looks up Action&lt;List&lt;ILTypeInstance&gt;, List&lt;ILTypeInstance&gt;&gt;.Invoke and
        /// registers Invoke_0 as its redirection on the given AppDomain; this is the only place
        /// Invoke_0 is referenced.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app) {
            // DeclaredOnly restricts the search to members declared on the closed delegate type
            // itself, and Instance is what matches Invoke, since a delegate's Invoke is an
            // instance method.
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.DeclaredOnly;
            System.Reflection.MethodBase method;
            System.Type[] args;
            // The closed generic type must match the delegate type interpreted code calls exactly;
            // another type argument yields a different Invoke that this binding does not cover.
            System.Type type = typeof(System.Action<System.Collections.Generic.List<ILRuntime.Runtime.Intepreter.ILTypeInstance>, System.Collections.Generic.List<ILRuntime.Runtime.Intepreter.ILTypeInstance>>);
            // Parameter types in declaration order, so GetMethod picks the overload taking (arg0,
            // arg1) exactly as Invoke_0 later passes them.
            args = new System.Type[] { typeof(System.Collections.Generic.List<ILRuntime.Runtime.Intepreter.ILTypeInstance>), typeof(System.Collections.Generic.List<ILRuntime.Runtime.Intepreter.ILTypeInstance>) };
            method = type.GetMethod("Invoke", flag, null, args, null);
    	    // From here on, an interpreted call to this Invoke goes to Invoke_0, which then owns
    	    // reading and releasing the call's stack slots.
    	    app.RegisterCLRMethodRedirection(method, Invoke_0); 
        }

		/// <summary>
		/// Handles one interpreted call: the stack holds the delegate followed by its two
		/// arguments, with __esp just past the last argument. Slot 1 below __esp is arg1, slot 2 is
		/// arg0 and slot 3 is the delegate; the handler reads them in that order, converts and
		/// frees each, invokes the delegate and returns slot 3. __method and isNewObj are not read.
		/// </summary>
		static unsafe ILRuntime.Runtime.Stack.StackObject* Invoke_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, ILRuntime.Other.UncheckedList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj) {
			// The domain is needed by StackObject.ToObject to turn a stack slot into an object.
			ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // Computed before any slot is freed: three slots down (two arguments plus the
            // delegate) is where the stack top is left after the call, and since Action returns
            // void nothing is written there.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);

			// Arguments are popped from the top, so the last parameter comes first.
			ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
			// ToObject reads the reference from __mStack through the slot, and CheckCLRTypes
			// converts it to the declared parameter type before the cast; a value of another type
			// makes the cast throw InvalidCastException.
			System.Collections.Generic.List<ILRuntime.Runtime.Intepreter.ILTypeInstance> arg1 = (System.Collections.Generic.List<ILRuntime.Runtime.Intepreter.ILTypeInstance>)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(System.Collections.Generic.List<ILRuntime.Runtime.Intepreter.ILTypeInstance>), (object)ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
			// The slot is released once its object is held in arg1, so the local keeps the value
			// while the slot can be reused.
			__intp.Free(ptr_of_this_method);

			ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
			// Same conversion as arg1, one slot lower, for the first parameter.
			System.Collections.Generic.List<ILRuntime.Runtime.Intepreter.ILTypeInstance> arg0 = (System.Collections.Generic.List<ILRuntime.Runtime.Intepreter.ILTypeInstance>)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(System.Collections.Generic.List<ILRuntime.Runtime.Intepreter.ILTypeInstance>), (object)ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
			__intp.Free(ptr_of_this_method);

			// The delegate sits beneath all its arguments, three slots below __esp for a
			// two-argument Action.
			ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
			// Unlike the argument conversions, this one passes TypeFlags.IsDelegate, since the
			// target type is a delegate.
			System.Action<System.Collections.Generic.List<ILRuntime.Runtime.Intepreter.ILTypeInstance>, System.Collections.Generic.List<ILRuntime.Runtime.Intepreter.ILTypeInstance>> @func = (System.Action<System.Collections.Generic.List<ILRuntime.Runtime.Intepreter.ILTypeInstance>, System.Collections.Generic.List<ILRuntime.Runtime.Intepreter.ILTypeInstance>>)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(System.Action<System.Collections.Generic.List<ILRuntime.Runtime.Intepreter.ILTypeInstance>, System.Collections.Generic.List<ILRuntime.Runtime.Intepreter.ILTypeInstance>>), (object)ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack), ILRuntime.CLR.Utils.Extensions.TypeFlags.IsDelegate);

			// The delegate's slot is freed before the call; the local func still holds the
			// reference, so the invocation is unaffected.
			__intp.Free(ptr_of_this_method);
			// Arguments go in declaration order, the reverse of the order they were read; a null
			// func throws NullReferenceException here, before __ret is returned.
			func(arg0, arg1);
			// Returning the delegate's slot leaves the stack top where the delegate was, dropping
			// all three slots of the call.
			return __ret;
        }
    }
    [Beebyte.Obfuscator.SkipAttribute]
    unsafe class System_Action_2_List_1_ILTypeInstance_List_1_Int32_Binding {
        /// <summary>
        /// Registers the redirection for Action&lt;List&lt;ILTypeInstance&gt;,
        /// List&lt;int&gt;&gt;.Invoke; the parameter array must list the ILTypeInstance list first
        /// and the int list second to find this Invoke.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app) {
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.DeclaredOnly;
            System.Reflection.MethodBase method;
            System.Type[] args;
            System.Type type = typeof(System.Action<System.Collections.Generic.List<ILRuntime.Runtime.Intepreter.ILTypeInstance>, System.Collections.Generic.List<int>>);
            args = new System.Type[] { typeof(System.Collections.Generic.List<ILRuntime.Runtime.Intepreter.ILTypeInstance>), typeof(System.Collections.Generic.List<int>) };
            method = type.GetMethod("Invoke", flag, null, args, null);
    	    app.RegisterCLRMethodRedirection(method, Invoke_0); 
        }

		/// <summary>
		/// Same three-slot layout as the handler above: arg1 (List&lt;int&gt;) at slot 1, arg0
		/// (List&lt;ILTypeInstance&gt;) at slot 2, the delegate at slot 3.
		/// </summary>
		static unsafe ILRuntime.Runtime.Stack.StackObject* Invoke_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, ILRuntime.Other.UncheckedList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj) {
			ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);

			ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
			// The second parameter is the int list, so the top slot is converted to List<int>, not
			// to the ILTypeInstance list.
			System.Collections.Generic.List<int> arg1 = (System.Collections.Generic.List<int>)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(System.Collections.Generic.List<int>), (object)ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
			__intp.Free(ptr_of_this_method);

			ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
			// The first parameter, one slot below the top, is the list of interpreted instances.
			System.Collections.Generic.List<ILRuntime.Runtime.Intepreter.ILTypeInstance> arg0 = (System.Collections.Generic.List<ILRuntime.Runtime.Intepreter.ILTypeInstance>)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(System.Collections.Generic.List<ILRuntime.Runtime.Intepreter.ILTypeInstance>), (object)ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
			__intp.Free(ptr_of_this_method);

			ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
			// The target type passed to CheckCLRTypes matches the cast, so a delegate of a
			// different Action type fails the cast.
			System.Action<System.Collections.Generic.List<ILRuntime.Runtime.Intepreter.ILTypeInstance>, System.Collections.Generic.List<int>> @func = (System.Action<System.Collections.Generic.List<ILRuntime.Runtime.Intepreter.ILTypeInstance>, System.Collections.Generic.List<int>>)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(System.Action<System.Collections.Generic.List<ILRuntime.Runtime.Intepreter.ILTypeInstance>, System.Collections.Generic.List<int>>), (object)ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack), ILRuntime.CLR.Utils.Extensions.TypeFlags.IsDelegate);

			__intp.Free(ptr_of_this_method);
			// The two arguments of different list types keep their declared positions; swapping
			// arg0 and arg1 would not compile against this Action type.
			func(arg0, arg1);
			return __ret;
        }
    }
    [Beebyte.Obfuscator.SkipAttribute]
    unsafe class System_Action_2_List_1_Int32_Byte_Array_Binding {
        /// <summary>
        /// Registers the redirection for Action&lt;List&lt;int&gt;, byte[]&gt;.Invoke, matched by
        /// parameter types List&lt;int&gt; then byte[].
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app) {
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.DeclaredOnly;
            System.Reflection.MethodBase method;
            System.Type[] args;
            System.Type type = typeof(System.Action<System.Collections.Generic.List<int>, byte[]>);
            args = new System.Type[] { typeof(System.Collections.Generic.List<int>), typeof(byte[]) };
            method = type.GetMethod("Invoke", flag, null, args, null);
    	    app.RegisterCLRMethodRedirection(method, Invoke_0); 
        }

		/// <summary>
		/// Two reference arguments: byte[] at slot 1 and List&lt;int&gt; at slot 2, both read
		/// through ToObject and freed, with the delegate at slot 3.
		/// </summary>
		static unsafe ILRuntime.Runtime.Stack.StackObject* Invoke_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, ILRuntime.Other.UncheckedList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj) {
			ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);

			ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
			// An array is a reference type, so it goes through ToObject and CheckCLRTypes like the
			// lists rather than being read from Value.
			byte[] arg1 = (byte[])ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(byte[]), (object)ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
			__intp.Free(ptr_of_this_method);

			ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
			System.Collections.Generic.List<int> arg0 = (System.Collections.Generic.List<int>)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(System.Collections.Generic.List<int>), (object)ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
			__intp.Free(ptr_of_this_method);

			ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
			// The delegate is read last, three slots down, once both argument slots have been
			// freed.
			System.Action<System.Collections.Generic.List<int>, byte[]> @func = (System.Action<System.Collections.Generic.List<int>, byte[]>)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(System.Action<System.Collections.Generic.List<int>, byte[]>), (object)ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack), ILRuntime.CLR.Utils.Extensions.TypeFlags.IsDelegate);

			__intp.Free(ptr_of_this_method);
			func(arg0, arg1);
			return __ret;
        }
    }
    [Beebyte.Obfuscator.SkipAttribute]
    unsafe class System_Action_2_List_1_Int32_List_1_Int32_Binding {
        /// <summary>
        /// Registers the redirection for Action&lt;List&lt;int&gt;, List&lt;int&gt;&gt;.Invoke;
        /// both parameter types are the same, so the array is two List&lt;int&gt; entries.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app) {
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.DeclaredOnly;
            System.Reflection.MethodBase method;
            System.Type[] args;
            System.Type type = typeof(System.Action<System.Collections.Generic.List<int>, System.Collections.Generic.List<int>>);
            args = new System.Type[] { typeof(System.Collections.Generic.List<int>), typeof(System.Collections.Generic.List<int>) };
            method = type.GetMethod("Invoke", flag, null, args, null);
    	    app.RegisterCLRMethodRedirection(method, Invoke_0); 
        }

		/// <summary>
		/// Both arguments have the same type, so only their slot positions tell them apart: slot 1
		/// is the second parameter and slot 2 the first.
		/// </summary>
		static unsafe ILRuntime.Runtime.Stack.StackObject* Invoke_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, ILRuntime.Other.UncheckedList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj) {
			ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);

			ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
			System.Collections.Generic.List<int> arg1 = (System.Collections.Generic.List<int>)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(System.Collections.Generic.List<int>), (object)ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
			__intp.Free(ptr_of_this_method);

			ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
			// Reading arg0 from slot 2 rather than slot 1 keeps the caller's argument order;
			// reading both from one slot would pass the same list twice.
			System.Collections.Generic.List<int> arg0 = (System.Collections.Generic.List<int>)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(System.Collections.Generic.List<int>), (object)ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
			__intp.Free(ptr_of_this_method);

			ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
			System.Action<System.Collections.Generic.List<int>, System.Collections.Generic.List<int>> @func = (System.Action<System.Collections.Generic.List<int>, System.Collections.Generic.List<int>>)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(System.Action<System.Collections.Generic.List<int>, System.Collections.Generic.List<int>>), (object)ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack), ILRuntime.CLR.Utils.Extensions.TypeFlags.IsDelegate);

			__intp.Free(ptr_of_this_method);
			// The delegate receives the lists in the caller's order, arg0 then arg1.
			func(arg0, arg1);
			return __ret;
        }
    }
    [Beebyte.Obfuscator.SkipAttribute]
    unsafe class System_Action_2_List_1_Int64_Boolean_Binding {
        /// <summary>
        /// Registers the redirection for Action&lt;List&lt;long&gt;, bool&gt;.Invoke, matched by
        /// parameter types List&lt;long&gt; then bool.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app) {
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.DeclaredOnly;
            System.Reflection.MethodBase method;
            System.Type[] args;
            System.Type type = typeof(System.Action<System.Collections.Generic.List<long>, bool>);
            args = new System.Type[] { typeof(System.Collections.Generic.List<long>), typeof(bool) };
            method = type.GetMethod("Invoke", flag, null, args, null);
    	    app.RegisterCLRMethodRedirection(method, Invoke_0); 
        }

		/// <summary>
		/// Mixed arguments: the bool at slot 1 is read straight from the slot's Value and its slot
		/// is not freed, while the List&lt;long&gt; at slot 2 goes through ToObject and is freed;
		/// the delegate is at slot 3.
		/// </summary>
		static unsafe ILRuntime.Runtime.Stack.StackObject* Invoke_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, ILRuntime.Other.UncheckedList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj) {
			ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);

			ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
			// A bool is stored as an integer in Value; only 1 gives true, so 0 gives false and so
			// would any other value such as 2.
			bool arg1 = ptr_of_this_method->Value == 1;

			ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
			// Only reference arguments are fetched from __mStack, so this slot is freed after
			// conversion while the bool slot above it is not.
			System.Collections.Generic.List<long> arg0 = (System.Collections.Generic.List<long>)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(System.Collections.Generic.List<long>), (object)ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
			__intp.Free(ptr_of_this_method);

			ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
			System.Action<System.Collections.Generic.List<long>, bool> @func = (System.Action<System.Collections.Generic.List<long>, bool>)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(System.Action<System.Collections.Generic.List<long>, bool>), (object)ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack), ILRuntime.CLR.Utils.Extensions.TypeFlags.IsDelegate);

			// Freeing the delegate slot comes after both arguments are taken, so no argument is
			// read from a released slot.
			__intp.Free(ptr_of_this_method);
			func(arg0, arg1);
			return __ret;
        }
    }
    [Beebyte.Obfuscator.SkipAttribute]
    unsafe class System_Action_2_Object_Int32_Binding {
        /// <summary>
        /// Registers the redirection for Action&lt;object, int&gt;.Invoke, matched by parameter
        /// types object then int.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app) {
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.DeclaredOnly;
            System.Reflection.MethodBase method;
            System.Type[] args;
            System.Type type = typeof(System.Action<object, int>);
            args = new System.Type[] { typeof(object), typeof(int) };
            method = type.GetMethod("Invoke", flag, null, args, null);
    	    app.RegisterCLRMethodRedirection(method, Invoke_0); 
        }

		/// <summary>
		/// The int at slot 1 is read directly from Value, the object at slot 2 through ToObject and
		/// freed, and the delegate at slot 3.
		/// </summary>
		static unsafe ILRuntime.Runtime.Stack.StackObject* Invoke_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, ILRuntime.Other.UncheckedList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj) {
			ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);

			ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
			// An int argument is held in the slot's Value field itself, so no conversion or Free
			// call is made for it.
			int arg1 = ptr_of_this_method->Value;

			ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
			// With object as the target type any value passes the conversion, so the cast to
			// object cannot fail here.
			object arg0 = (object)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(object), (object)ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
			__intp.Free(ptr_of_this_method);

			ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
			// The delegate is converted with the same IsDelegate flag as in the other handlers.
			System.Action<object, int> @func = (System.Action<object, int>)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(System.Action<object, int>), (object)ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack), ILRuntime.CLR.Utils.Extensions.TypeFlags.IsDelegate);

			__intp.Free(ptr_of_this_method);
			func(arg0, arg1);
			return __ret;
        }
    }
    [Beebyte.Obfuscator.SkipAttribute]
    unsafe class System_Action_2_String_Int32_Binding {
        /// <summary>
        /// Registers the redirection for Action&lt;string, int&gt;.Invoke, matched by parameter
        /// types string then int.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app) {
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.DeclaredOnly;
            System.Reflection.MethodBase method;
            System.Type[] args;
            System.Type type = typeof(System.Action<string, int>);
            args = new System.Type[] { typeof(string), typeof(int) };
            method = type.GetMethod("Invoke", flag, null, args, null);
    	    app.RegisterCLRMethodRedirection(method, Invoke_0); 
        }

		/// <summary>
		/// Same layout as the object/int handler: int at slot 1 read from Value, string at slot 2
		/// via ToObject and freed, delegate at slot 3.
		/// </summary>
		static unsafe ILRuntime.Runtime.Stack.StackObject* Invoke_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, ILRuntime.Other.UncheckedList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj) {
			ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);

			ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
			// Read before the string below it; the int slot needs no release.
			int arg1 = ptr_of_this_method->Value;

			ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
			// Strings are references held in __mStack, so the slot is converted to string and then
			// freed.
			string arg0 = (string)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(string), (object)ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
			__intp.Free(ptr_of_this_method);

			ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
			System.Action<string, int> @func = (System.Action<string, int>)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(System.Action<string, int>), (object)ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack), ILRuntime.CLR.Utils.Extensions.TypeFlags.IsDelegate);

			__intp.Free(ptr_of_this_method);
			func(arg0, arg1);
			return __ret;
        }
    }
    [Beebyte.Obfuscator.SkipAttribute]
    unsafe class System_Action_2_Transform_Int32_Binding {
        /// <summary>
        /// Registers the redirection for Action&lt;UnityEngine.Transform, int&gt;.Invoke, matched
        /// by parameter types Transform then int.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app) {
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.DeclaredOnly;
            System.Reflection.MethodBase method;
            System.Type[] args;
            System.Type type = typeof(System.Action<UnityEngine.Transform, int>);
            args = new System.Type[] { typeof(UnityEngine.Transform), typeof(int) };
            method = type.GetMethod("Invoke", flag, null, args, null);
    	    app.RegisterCLRMethodRedirection(method, Invoke_0); 
        }

		/// <summary>
		/// The int at slot 1 comes from Value, the UnityEngine.Transform at slot 2 through ToObject
		/// and is freed, and the delegate sits at slot 3.
		/// </summary>
		static unsafe ILRuntime.Runtime.Stack.StackObject* Invoke_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, ILRuntime.Other.UncheckedList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj) {
			ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);

			ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
			int arg1 = ptr_of_this_method->Value;

			ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
			// The slot's object is converted to Transform; a value of another type makes the cast
			// throw InvalidCastException before the delegate is read.
			UnityEngine.Transform arg0 = (UnityEngine.Transform)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(UnityEngine.Transform), (object)ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
			__intp.Free(ptr_of_this_method);

			ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
			System.Action<UnityEngine.Transform, int> @func = (System.Action<UnityEngine.Transform, int>)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(System.Action<UnityEngine.Transform, int>), (object)ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack), ILRuntime.CLR.Utils.Extensions.TypeFlags.IsDelegate);

			__intp.Free(ptr_of_this_method);
			// The Transform and the int reach the delegate in declaration order.
			func(arg0, arg1);
			return __ret;
        }
    }
    [Beebyte.Obfuscator.SkipAttribute]
    unsafe class System_Action_3_Boolean_Boolean_Boolean_Binding {
        /// <summary>
        /// Registers the redirection for Action&lt;bool, bool, bool&gt;.Invoke, with three bool
        /// entries in the parameter array.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app) {
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.DeclaredOnly;
            System.Reflection.MethodBase method;
            System.Type[] args;
            System.Type type = typeof(System.Action<bool, bool, bool>);
            args = new System.Type[] { typeof(bool), typeof(bool), typeof(bool) };
            method = type.GetMethod("Invoke", flag, null, args, null);
    	    app.RegisterCLRMethodRedirection(method, Invoke_0); 
        }

		/// <summary>
		/// Three value arguments and the delegate, so four slots: arg2 at slot 1, arg1 at slot 2,
		/// arg0 at slot 3 and the delegate at slot 4. All three bools are read from Value, so only
		/// the delegate slot is freed.
		/// </summary>
		static unsafe ILRuntime.Runtime.Stack.StackObject* Invoke_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, ILRuntime.Other.UncheckedList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj) {
			ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // Four slots down because three arguments sit above the delegate; using three here
            // would leave the delegate's slot on the stack after the call.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 4);

			ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
			// Only a Value of exactly 1 counts as true; the last parameter is on top.
			bool arg2 = ptr_of_this_method->Value == 1;

			ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
			// The middle parameter, one slot lower, read the same way.
			bool arg1 = ptr_of_this_method->Value == 1;

			ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
			// The first parameter sits directly above the delegate.
			bool arg0 = ptr_of_this_method->Value == 1;

			ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 4);
			// With no reference arguments, this conversion is the only ToObject call in the
			// handler.
			System.Action<bool, bool, bool> @func = (System.Action<bool, bool, bool>)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(System.Action<bool, bool, bool>), (object)ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack), ILRuntime.CLR.Utils.Extensions.TypeFlags.IsDelegate);

			// This is the only Free call here, since bool slots carry their value in Value.
			__intp.Free(ptr_of_this_method);
			func(arg0, arg1, arg2);
			return __ret;
        }
    }
    [Beebyte.Obfuscator.SkipAttribute]
    unsafe class System_Action_3_Boolean_Int32_Int32_Binding {
        /// <summary>
        /// Registers the redirection for Action&lt;bool, int, int&gt;.Invoke, matched by parameter
        /// types bool, int, int.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app) {
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.DeclaredOnly;
            System.Reflection.MethodBase method;
            System.Type[] args;
            System.Type type = typeof(System.Action<bool, int, int>);
            args = new System.Type[] { typeof(bool), typeof(int), typeof(int) };
            method = type.GetMethod("Invoke", flag, null, args, null);
    	    app.RegisterCLRMethodRedirection(method, Invoke_0); 
        }

		/// <summary>
		/// Four slots as in the three-bool handler: the two ints at slots 1 and 2 and the bool at
		/// slot 3 are read from Value, and the delegate at slot 4 is the only slot converted and
		/// freed.
		/// </summary>
		static unsafe ILRuntime.Runtime.Stack.StackObject* Invoke_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, ILRuntime.Other.UncheckedList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj) {
			ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // Three arguments plus the delegate give the four-slot offset for the returned stack
            // top.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 4);

			ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
			// The last int parameter is on top of the stack and comes straight from Value.
			int arg2 = ptr_of_this_method->Value;

			ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
			int arg1 = ptr_of_this_method->Value;

			ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
			// The bool is the first parameter, so it is the deepest argument, just above the
			// delegate; only a Value of 1 yields true.
			bool arg0 = ptr_of_this_method->Value == 1;

			ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 4);
			System.Action<bool, int, int> @func = (System.Action<bool, int, int>)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(System.Action<bool, int, int>), (object)ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack), ILRuntime.CLR.Utils.Extensions.TypeFlags.IsDelegate);

			__intp.Free(ptr_of_this_method);
			// The arguments are passed as bool, int, int, matching the order of the parameter
			// array in Register.
			func(arg0, arg1, arg2);
			return __ret;
        }
    }
}
