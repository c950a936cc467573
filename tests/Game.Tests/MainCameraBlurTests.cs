/*
 * Builds a minimal MainCamera hierarchy with a blur effect. The test checks that SetCamBlur(true)
 * turns the blur on and raises blurSize toward 2 over frames, and that SetCamBlur(false) lowers it
 * to 0 and then turns the blur off.
 */
using UnityEngine;
using UnityStandardAssets.ImageEffects;
using Xunit;

[Collection("engine")]
public class MainCameraBlurTests
{
    [Fact]
    public void CameraBlurFadesInAndOutOverFramesAndTurnsOffWhenDone()
    {
        EngineHost.Reset();
        var root = new GameObject("MainCamera");
        // Unity defers Awake on an inactive object until activation, so MainCamera sets itself up
        // only at the activation below, after the camera and blur exist.
        root.SetActive(false);
        var camGo = new GameObject("Camera");
        camGo.transform.SetParent(root.transform);
        camGo.AddComponent<Camera>();
        BlurOptimized blur = camGo.AddComponent<BlurOptimized>();
        // The blur starts disabled, so the next assert shows that SetCamBlur enables it.
        blur.enabled = false;
        MainCamera main = root.AddComponent<MainCamera>();
        root.SetActive(true);

        main.SetCamBlur(true);
        Assert.True(blur.enabled);
        EngineHost.RunFrames(12);
        // After 12 frames the size is partway up; after 20 more it has reached 2.
        Assert.InRange(blur.blurSize, 0.5f, 1.5f);
        EngineHost.RunFrames(20);
        Assert.Equal(2f, blur.blurSize, 3);

        main.SetCamBlur(false);
        // The blur stays enabled while fading out and turns off only once the size reaches 0.
        Assert.True(blur.enabled);
        EngineHost.RunFrames(12);
        Assert.Equal(0f, blur.blurSize, 3);
        Assert.False(blur.enabled);
    }
}
