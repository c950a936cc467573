/*
 * Hands the AppDomain to ReflectionBinding.Register under the key System_Reflection_FieldInfo and
 * does nothing else.
 */
namespace ILRuntime.Runtime.Generated
{
    class System_Reflection_FieldInfo_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "System_Reflection_FieldInfo");
        }
    }
}
