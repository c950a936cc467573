/*
 * Builds a looping fullscreen video player at runtime. Awake adds a VideoPlayer and an AudioSource
 * to this object, points the player at an mp4 in StreamingAssets and draws it on the UI camera's
 * far plane. BeginVideoPlayer plays the video and shows the object, PauseVideoPlayer pauses it and
 * hides the object, and EndVideoPlayer destroys the object. The volume setter works through the
 * AudioSource.
 */
using UnityEngine;
using UnityEngine.Video;

/// <summary>
/// 利用Videoplayer 和 Videoclip 播放视频
/// </summary>
public class VideoPlayerControl:MonoBehaviour {

    public VideoPlayer videoPlayer = null;
    public AudioSource audioSource = null;

    private void Awake()
    {
        gameObject.name = "VideoPlayerControl";
        //添加
        videoPlayer = gameObject.AddComponent<VideoPlayer>();
        audioSource = gameObject.AddComponent<AudioSource>();
        
        //设置关联
        videoPlayer.playOnAwake = false;
        videoPlayer.source = VideoSource.Url;
        string path = "/start03.mp4";
        // start02 is chosen when GfxLogicBrige.Instance.IsTiShenFu() returns true, and start03
        // otherwise.
        if (GfxLogicBrige.Instance.IsTiShenFu())
        {
            path = "/start02.mp4";
        }
        videoPlayer.url = Application.streamingAssetsPath + path;
        videoPlayer.isLooping = true;
        videoPlayer.renderMode = VideoRenderMode.CameraFarPlane;
        videoPlayer.targetCamera = UICamera.mainCamera;
        videoPlayer.aspectRatio = VideoAspectRatio.FitOutside;
        videoPlayer.audioOutputMode = VideoAudioOutputMode.AudioSource;
        // Audio track 0 is sent to the added AudioSource, which is why the volume is set on
        // audioSource and not on the player.
        videoPlayer.SetTargetAudioSource(0, audioSource);
    }

    public void BeginVideoPlayer()
    {
        if (videoPlayer != null)
        {
            videoPlayer.Play();
        }

        if (!gameObject.activeSelf)
            gameObject.SetActive(true);

    }

    private void PauseVideoPlayer()
    {
        if (videoPlayer != null)
        {
            videoPlayer.Pause();
        }

        gameObject.SetActive(false);
    }

    public void EndVideoPlayer()
    {
        DestroyImmediate(this.gameObject);
    }

    public void SetVideoPlayerSoundVolume(float value)
    {
        if (videoPlayer != null)
        {
            audioSource.volume = value;
        }
    }
}
