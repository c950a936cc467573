/// <summary>
/// How a requested sound is to be played: which clip, fades and volume factor.
/// </summary>
public class SoundClipParam
{
    public int m_clipID;
    public float m_fadeOutTime;
    public float m_fadeInTime;
    public float m_volumeFactor = 1f;
}
