namespace ILRuntime.Runtime.Generated
{
    class UnityEngine_Events_UnityAction_1_List_1_Boolean_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // The build holds no UnityEngine_Events_UnityAction_1_List_1_Boolean and nothing in it uses one: nothing to bind.
        }
    }
}
