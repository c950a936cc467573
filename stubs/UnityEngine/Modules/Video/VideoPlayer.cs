// Stand-in for Unity's UnityEngine.Video.VideoPlayer (not the real engine): keeps its settings and play state; no frames are decoded.
namespace UnityEngine.Video
{
    public enum VideoSource { VideoClip = 0, Url = 1 }

    public enum VideoRenderMode { CameraFarPlane = 0, CameraNearPlane = 1, RenderTexture = 2, MaterialOverride = 3, APIOnly = 4 }

    public enum VideoAspectRatio { NoScaling = 0, FitVertically = 1, FitHorizontally = 2, FitInside = 3, FitOutside = 4, Stretch = 5 }

    public enum VideoAudioOutputMode { None = 0, AudioSource = 1, Direct = 2, APIOnly = 3 }

    public class VideoPlayer : Behaviour
    {
        AudioSource[] m_Targets = new AudioSource[1];

        /// <summary>
        /// Nothing here reads this, so a player never starts by itself, unlike Unity, which starts
        /// playing on its own when this is set.
        /// </summary>
        public bool playOnAwake = true;
        public VideoSource source = VideoSource.VideoClip;
        public string url;
        public bool isLooping;
        public VideoRenderMode renderMode = VideoRenderMode.CameraFarPlane;
        public Camera targetCamera;
        public VideoAspectRatio aspectRatio = VideoAspectRatio.FitHorizontally;
        public VideoAudioOutputMode audioOutputMode = VideoAudioOutputMode.Direct;

        public bool isPlaying { get; private set; }

        public void SetTargetAudioSource(ushort trackIndex, AudioSource source)
        {
            if (trackIndex >= m_Targets.Length) System.Array.Resize(ref m_Targets, trackIndex + 1);
            m_Targets[trackIndex] = source;
        }

        public void Play() { isPlaying = true; }
        public void Pause() { isPlaying = false; }
    }
}
