/*
 * Calls ReflectionBinding.Register once with the supplied app domain and a hard-coded key, and
 * holds no fields, so repeated calls pass identical arguments.
 */
namespace ILRuntime.Runtime.Generated
{
    class System_Action_5_List_1_ILTypeInstance_List_1_Int32_Int32_Int32_Boolean_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ReflectionBinding.Register(app, "System_Action_5_List_1_ILTypeInstance_List_1_Int32_Int32_Int32_Boolean");
        }
    }
}
