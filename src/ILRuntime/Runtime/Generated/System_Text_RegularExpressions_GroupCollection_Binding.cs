/*
 * Forwards the AppDomain to ReflectionBinding.Register using the key
 * System_Text_RegularExpressions_GroupCollection, the class name without "_Binding".
 */
namespace ILRuntime.Runtime.Generated
{
    class System_Text_RegularExpressions_GroupCollection_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "System_Text_RegularExpressions_GroupCollection");
        }
    }
}
