/*
 * Redirects interpreted calls to ClipSlider.SetNextProgress(float) to the SetNextProgress_0
 * handler, so the call skips reflection.
 */
using System;
using System.Reflection;
using System.Linq;
using UnityEngine;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.CLR.Utils;
using Beebyte.Obfuscator;
namespace ILRuntime.Runtime.Generated
{
    [Beebyte.Obfuscator.SkipAttribute]
    unsafe partial class ClipSlider_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance | BindingFlags.DeclaredOnly;
            MethodBase method;
            Type[] args;
            Type type = typeof(global::ClipSlider);
            // Only the overload taking exactly one Single is looked up; if the parameter becomes a
            // double or another type, GetMethod no longer matches it.
            args = new Type[]{typeof(System.Single)};
            method = type.GetMethod("SetNextProgress", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetNextProgress_0);
        }



    }
}
