// Stand-in for Unity's UnityEngine.Graphics and RenderSettings (not the real engine): settings kept, nothing drawn.
namespace UnityEngine
{
    public static class Graphics
    {
        // The pass writes into the destination; no shader runs, so only the target and the material's input change.
        public static void Blit(Texture source, RenderTexture dest)
        {
            RenderTexture.active = dest;
        }

        public static void Blit(Texture source, RenderTexture dest, Material mat)
        {
            RenderTexture.active = dest;
            if (mat != null) mat.mainTexture = source;
        }

        public static void Blit(Texture source, RenderTexture dest, Material mat, int pass)
        {
            Blit(source, dest, mat);
        }
    }

    public static class RenderSettings
    {
        public static bool fog;
    }
}
