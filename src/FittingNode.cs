/// <summary>
/// Holds one fitting entry's state: its id, an expire or remaining time, and equipped and selected
/// flags. UnGet is true only when Time is 0. Update copies all four values from another node.
/// </summary>
public class FittingNode
{
    public int Id { get; set; }

    public long Time { get; set; }

    public bool IsEquip { get; set; }

    public bool UnGet
    {
        get { return Time == 0; }
    }

    public bool IsSelect { get; set; }

    public FittingNode(int nId, long lTime, bool bIsEquip)
    {
        Id = nId;
        Time = lTime;
        IsEquip = bIsEquip;
    }

    public void Update(FittingNode vFittingNode)
    {
        Id = vFittingNode.Id;
        Time = vFittingNode.Time;
        IsEquip = vFittingNode.IsEquip;
        IsSelect = vFittingNode.IsSelect;
    }
}
