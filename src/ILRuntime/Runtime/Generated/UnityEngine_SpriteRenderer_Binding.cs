namespace ILRuntime.Runtime.Generated
{
    class UnityEngine_SpriteRenderer_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // The build holds no UnityEngine_SpriteRenderer and nothing in it uses one: nothing to bind.
        }
    }
}
