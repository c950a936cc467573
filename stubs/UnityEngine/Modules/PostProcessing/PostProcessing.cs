// Stand-in for Unity's Post Processing Stack v2 (UnityEngine.Rendering.PostProcessing) (not the real package): volumes, profiles and effect settings keep their values; no image is processed.
using System;
using System.Collections.Generic;

namespace UnityEngine.Rendering.PostProcessing
{
    public class ParameterOverride<T>
    {
        public T value;
    }

    [Serializable] public sealed class FloatParameter : ParameterOverride<float> { }
    [Serializable] public sealed class ColorParameter : ParameterOverride<Color> { }

    public class PostProcessEffectSettings : ScriptableObject
    {
        public bool active = true;
    }

    public sealed class ColorGrading : PostProcessEffectSettings
    {
        public FloatParameter temperature = new FloatParameter();
        public FloatParameter tint = new FloatParameter();
        public FloatParameter hueShift = new FloatParameter();
        public FloatParameter saturation = new FloatParameter();
        public FloatParameter brightness = new FloatParameter();
        public FloatParameter contrast = new FloatParameter();
        public ColorParameter colorFilter = new ColorParameter { value = Color.white };
    }

    public sealed class PostProcessProfile : ScriptableObject
    {
        public List<PostProcessEffectSettings> settings = new List<PostProcessEffectSettings>();

        public bool TryGetSettings<T>(out T outSetting) where T : PostProcessEffectSettings
        {
            foreach (PostProcessEffectSettings s in settings)
            {
                if (s is T)
                {
                    outSetting = (T)s;
                    return true;
                }
            }
            outSetting = null;
            return false;
        }
    }

    public sealed class PostProcessVolume : MonoBehaviour
    {
        PostProcessProfile m_Instance;

        public PostProcessProfile sharedProfile;

        // Like Unity, the first read gives this volume its own copy of the shared profile.
        public PostProcessProfile profile
        {
            get
            {
                if (m_Instance == null)
                {
                    m_Instance = ScriptableObject.CreateInstance<PostProcessProfile>();
                    // The copy holds the same effect settings objects as the shared profile, so
                    // changing its settings changes the shared profile too; Unity instantiates a
                    // copy of each setting.
                    if (sharedProfile != null) m_Instance.settings.AddRange(sharedProfile.settings);
                }
                return m_Instance;
            }
        }
    }

    public sealed class PostProcessLayer : MonoBehaviour
    {
    }
}
