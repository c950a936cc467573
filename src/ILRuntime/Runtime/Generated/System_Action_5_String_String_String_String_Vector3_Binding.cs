/*
 * Registers by handing the app domain and a constant key, the class name stripped of "_Binding",
 * to ReflectionBinding.Register.
 */
namespace ILRuntime.Runtime.Generated
{
    class System_Action_5_String_String_String_String_Vector3_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "System_Action_5_String_String_String_String_Vector3");
        }
    }
}
