/// <summary>
/// The photo taker as the script layer sees it: a snapshot of the screen handed to a callback, and
/// a PNG saved to the album. TakePhotoConnector is the one the program creates.
/// </summary>
public interface ITakePhotoWrapper
{
    void SnapShot(TakePhotoEventListener.TakePhotoFinishDelegate delFinish);
    void SaveToAlbum(byte[] pngBytes);
}
