using UnityEngine;

/// <summary>
/// Logic of the XingYu star map panel; StarQuality is the colour rating of a star.
/// </summary>
public class XingYuTuPanel : ComponentBase
{
    public enum StarQuality
    {
        None = 0,
        BuleStar = 1,
        PurpleStar = 2,
        OrangeStar = 3,
        RedStar = 4,
        GoldStar = 5,
    }
}
