/*
 * Redirects the static SpringPanel.Begin overload taking a GameObject, a Vector3 and a float to
 * the Begin_0 handler for script calls. The handler itself lives in another part of this partial
 * class.
 */
using System;
using System.Reflection;

using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    [Beebyte.Obfuscator.SkipAttribute]
    unsafe partial class SpringPanel_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
            MethodBase method;
            Type[] args;
            Type type = typeof(global::SpringPanel);

            // The exact three-type signature picks one Begin overload. Another overload of Begin
            // would not match and is not redirected.
            args = new Type[] {typeof(UnityEngine.GameObject), typeof(UnityEngine.Vector3), typeof(System.Single) };
            method = type.GetMethod("Begin", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Begin_0);
        }



    }
}
