/*
 * Redirects interpreted calls to the static FingerGesturesExtensions.Centimeters(float) method
 * onto the Centimeters_0 handler registered with the app domain.
 */
using System;
using System.Reflection;

namespace ILRuntime.Runtime.Generated
{
    [global::Beebyte.Obfuscator.Skip]
    partial class FingerGesturesExtensions_Binding
    {
        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            System.Reflection.MethodBase method;
            System.Type[] args;
            System.Type type = typeof(global::FingerGesturesExtensions);
            // The single float parameter type selects this exact overload, and the Static flag
            // lets a static method match the lookup.
            args = new System.Type[]{typeof(System.Single)};
            method = type.GetMethod("Centimeters", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Centimeters_0);

        }
    }
}
