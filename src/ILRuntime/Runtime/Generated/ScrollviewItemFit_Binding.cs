/*
 * Registers a redirection so that interpreted calls to ScrollviewItemFit.MoveToCenter(float) are
 * handled by the stub MoveToCenter_0. The lookup matches by name and a single float parameter,
 * among public, non-public, static and instance members declared on ScrollviewItemFit itself.
 */
using System;
using System.Reflection;

namespace ILRuntime.Runtime.Generated
{
    [Beebyte.Obfuscator.Skip]
    unsafe partial class ScrollviewItemFit_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
            MethodBase method;
            Type[] args;
            Type type = typeof(global::ScrollviewItemFit);
            args = new Type[]{typeof(System.Single)};
            method = type.GetMethod("MoveToCenter", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, MoveToCenter_0);
        }



    }
}
