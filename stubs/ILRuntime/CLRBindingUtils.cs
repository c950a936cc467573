// Stand-in for ILRuntime (not the real library): the registry of generated binding initializers.
using System;
using System.Collections.Generic;

namespace ILRuntime.Runtime.CLRBinding
{
    public static class CLRBindingUtils
    {
        static List<Action<ILRuntime.Runtime.Enviorment.AppDomain>> bindingActions = new List<Action<ILRuntime.Runtime.Enviorment.AppDomain>>();

        public static void RegisterBindingAction(Action<ILRuntime.Runtime.Enviorment.AppDomain> action)
        {
            if (!bindingActions.Contains(action))
                bindingActions.Add(action);
        }

        /// <summary>Runs every registered binding initializer on appdomain.</summary>
        public static void Initialize(ILRuntime.Runtime.Enviorment.AppDomain appdomain)
        {
            foreach (var a in bindingActions)
                a(appdomain);
        }
    }
}
