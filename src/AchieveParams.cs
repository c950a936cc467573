/// <summary>An achievement shared in chat: which achievement, who earned it, and when (milliseconds).</summary>
public class AchieveParams
{
    public int Id;
    public string OwnerName = string.Empty;
    public long AchvedTime;
}
