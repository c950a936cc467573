/*
 * Registers a redirection so that interpreted calls to ServerTimeHelperScriptMain.UpdateTime
 * taking two long parameters are handled by the stub UpdateTime_0. The method is found by name and
 * exact parameter types, among public, non-public, static and instance members declared on the
 * type itself.
 */
using System;
using System.Reflection;

namespace ILRuntime.Runtime.Generated
{
    [Beebyte.Obfuscator.Skip]
    unsafe partial class ServerTimeHelperScriptMain_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
            MethodBase method;
            Type[] args;
            Type type = typeof(global::ServerTimeHelperScriptMain);
            args = new Type[]{typeof(System.Int64), typeof(System.Int64)};
            method = type.GetMethod("UpdateTime", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, UpdateTime_0);
        }



    }
}
