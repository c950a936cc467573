// Stand-in for the photo plug-in behind the free-view camera's photo button (the device's screen
// capture and its album). This desktop build draws nothing and has no album: a shot is a blank
// texture of the screen's size with no bytes, and saving to the album is logged, nothing is written.
using UnityEngine;

public class TakePhotoConnector : ITakePhotoWrapper
{
    private static TakePhotoConnector m_Instance = null;
    public static TakePhotoConnector Instance
    {
        get
        {
            if (m_Instance == null)
            {
                m_Instance = new TakePhotoConnector();
            }
            return m_Instance;
        }
    }

    public void SnapShot(TakePhotoEventListener.TakePhotoFinishDelegate delFinish)
    {
        if (delFinish != null)
        {
            delFinish(new byte[0], new byte[0], new Texture2D(Mathf.Max(1, Screen.width), Mathf.Max(1, Screen.height), TextureFormat.RGBA32, false));
        }
    }

    public void SaveToAlbum(byte[] pngBytes)
    {
        Debug.Log("TakePhotoConnector: no album on this machine, the photo is not saved");
    }
}
