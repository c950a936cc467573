using System.Collections.Generic;

namespace Games.Scene
{
    /// <summary>
    /// Keeps the UI models (fake objects) shown on the scene's stages so they can be dropped
    /// together. IsUseCameraRender says the stages render through their own camera (RENDER_MODE
    /// CAMERA) instead of into a texture.
    /// </summary>
    public class FakeObjHelper
    {
        private List<Games.FakeObject.FakeObject> m_FakeObjs = new List<Games.FakeObject.FakeObject>();

        public bool IsUseCameraRender = false;

        /// <summary>Destroys the model and forgets it.</summary>
        public void RemoveFakeObj(Games.FakeObject.FakeObject fakeObj)
        {
            if (fakeObj == null)
            {
                return;
            }
            m_FakeObjs.Remove(fakeObj);
            fakeObj.Destroy();
        }

        public void RemoveAll()
        {
            for (int i = 0; i < m_FakeObjs.Count; i++)
            {
                m_FakeObjs[i].Destroy();
            }
            m_FakeObjs.Clear();
        }
    }
}
