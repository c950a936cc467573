using Shark;
using UnityEngine;

/// <summary>
/// One holy spirit (ShengLing) of the pet's spirit page: its data, red point, selection and the
/// effects of awakening (JH), strengthening (QH) and advancing (Jie).
/// </summary>
public class ShengLingItem : ComponentBase
{
    public SMDShengLingUnit Item = null;
    public Tab_ShengLingBase Data = null;
    private bool m_Select = false;

    public int Id
    {
        get { return Data != null ? Data.Id : -1; }
    }

    public void InitShengLingItem(SMDShengLingUnit vItem, Tab_ShengLingBase vData, bool bSelect = false)
    {
        Item = vItem;
        Data = vData;
        SetSelect(bSelect);
        UpdateRedPoint();
    }

    public void SetSelect(bool bSelect)
    {
        m_Select = bSelect;
        ShowChild("Select", bSelect);
    }

    public void UpdateRedPoint()
    {
        var petData = GameManager.gameManager.PlayerDataPool.PetData;
        ShowChild("RedPoint", Data != null && (petData.CanShengLingJH(Id) || petData.CanShengLingQH(Id) || petData.CanShengLingJie(Id)));
    }

    /// <summary>
    /// The click that selects this spirit.
    /// </summary>
    public void ItemBtnOnClick2()
    {
        SetSelect(true);
    }

    /// <summary>The click on the spirit: selects it.</summary>
    public void ItemBtnOnClick()
    {
        ItemBtnOnClick2();
    }

    public void PlayJHEffect()
    {
        ShowChild("JHEffect", true);
    }

    public void PlayQHEffect()
    {
        ShowChild("QHEffect", true);
    }

    public void PlayJieEffect()
    {
        ShowChild("JieEffect", true);
    }

    private void ShowChild(string name, bool bShow)
    {
        Transform t = transform.Find(name);
        if (t != null)
        {
            t.gameObject.SetActive(false);
            t.gameObject.SetActive(bShow);
        }
    }
}
