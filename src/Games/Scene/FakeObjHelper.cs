namespace Games.Scene
{
    /// <summary>
    /// Drops the UI models (fake objects) shown on the scene's stages. IsUseCameraRender says the
    /// stages render through their own camera (RENDER_MODE CAMERA) instead of into a texture.
    /// </summary>
    public class FakeObjHelper
    {
        public bool IsUseCameraRender = false;

        /// <summary>Destroys the model.</summary>
        public void RemoveFakeObj(Games.FakeObject.FakeObject fakeObj)
        {
            if (fakeObj == null)
            {
                return;
            }
            fakeObj.Destroy();
        }
    }
}
