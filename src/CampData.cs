/// <summary>One camp's standing in the ShenYu battle: its points and captured flags; Index is its CampType.</summary>
public class CampData
{
    public int Index;
    public int point;
    public int flagCount;
}
