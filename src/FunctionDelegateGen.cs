/*
 * Registers with ILRuntime the Func shapes that value-returning interpreted methods can be wrapped
 * in; the last type argument of each call is the return type.
 */
using System;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.Runtime.Stack;

public unsafe class FunctionDelegateGen
{
    public static void Reg(ILRuntime.Runtime.Enviorment.AppDomain appdomain)
    {
        // An int goes in and a string comes out.
        appdomain.DelegateManager.RegisterFunctionDelegate<System.Int32, System.String>();
        // These Func shapes back the Comparison<ILTypeInstance>, Predicate<ILTypeInstance> and
        // Comparison<GameObject> convertors in DelegateConvertorGen.
        appdomain.DelegateManager.RegisterFunctionDelegate<ILRuntime.Runtime.Intepreter.ILTypeInstance, ILRuntime.Runtime.Intepreter.ILTypeInstance, System.Int32>();
        appdomain.DelegateManager.RegisterFunctionDelegate<ILRuntime.Runtime.Intepreter.ILTypeInstance, ILRuntime.Runtime.Intepreter.ILTypeInstance, System.Int32>();
        appdomain.DelegateManager.RegisterFunctionDelegate<ILRuntime.Runtime.Intepreter.ILTypeInstance, System.Boolean>();
        appdomain.DelegateManager.RegisterFunctionDelegate<UnityEngine.GameObject, UnityEngine.GameObject, System.Int32>();
    }
}
