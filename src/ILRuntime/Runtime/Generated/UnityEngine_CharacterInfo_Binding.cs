namespace ILRuntime.Runtime.Generated
{
    class UnityEngine_CharacterInfo_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // The build holds no UnityEngine_CharacterInfo and nothing in it uses one: nothing to bind.
        }
    }
}
