/// <summary>
/// One star soul resonance (Tab_HunJiangGongMing) as the battle info lists it: whether the
/// deployed spirits reach it, and the name of its quality.
/// </summary>
public class StarSoulHJGM
{
    public Shark.Tab_HunJiangGongMing mData;
    public bool mIsActive;
    public string mQuantityDesc;

    public StarSoulHJGM(Shark.Tab_HunJiangGongMing data, bool isActive, string quantityDesc)
    {
        mData = data;
        mIsActive = isActive;
        mQuantityDesc = quantityDesc;
    }
}
