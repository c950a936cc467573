/// <summary>
/// The activity avatar (a costume won in an event): its level and exp, and which one is worn
/// (-1 for none).
/// </summary>
public class ActivityAvatarData
{
    public int ActivityAvatarLevel = 0;
    public int ActivityAvatarExp = 0;
    public int CurActiveActivityAvatarId = -1;

    public void Clear()
    {
        ActivityAvatarLevel = 0;
        ActivityAvatarExp = 0;
        CurActiveActivityAvatarId = -1;
    }
}
