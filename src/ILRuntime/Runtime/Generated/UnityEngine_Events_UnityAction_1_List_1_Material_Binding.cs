namespace ILRuntime.Runtime.Generated
{
    class UnityEngine_Events_UnityAction_1_List_1_Material_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // The build holds no UnityEngine_Events_UnityAction_1_List_1_Material and nothing in it uses one: nothing to bind.
        }
    }
}
