/// <summary>
/// How a requested sound is to be played: which clip, fades and volume factor.
/// </summary>
public class SoundClipParam
{
    public int m_clipID;
    public float m_fadeOutTime;
    public float m_fadeInTime;
    public float m_volumeFactor = 1f;

    public SoundClipParam()
    {
    }

    public SoundClipParam(int id, float fadeIn, float fadeOut)
    {
        m_clipID = id;
        m_fadeInTime = fadeIn;
        m_fadeOutTime = fadeOut;
    }

    public SoundClipParam(float volumeFactor)
    {
        m_volumeFactor = volumeFactor;
    }
}
