/// <summary>
/// A UI entry for one photo effect. Awake takes a background sprite, a label and a selection sprite
/// from the first three objects of the attached AttributeList. Init fills them from the effect
/// table row and marks the entry selected when its id matches the id cached for its effect type.
/// </summary>
public class PhotoEffectItem : ComponentBase
{
    private UISprite BgSp;
    private UILabel DescLabel;
    private UISprite SelectSp;
    public PhotoEffectType EffectType { get; set; }
    public int CurEffectId { get; set; }
    public  bool BSelect { get; set; }
    public override void Awake()
    {
        SetAttribute();
    }

    private void SetAttribute()
    {
        var attributeCpt = GetAttrList();
        attributeCpt = gameObject.GetComponent<AttributeList>();
        // The slots are positional: 0 must hold the background UISprite, 1 the UILabel and 2 the
        // selection UISprite. A list with fewer than three throws.
        BgSp = attributeCpt.m_lstGameObj[0].GetComponent<UISprite>();
        DescLabel = attributeCpt.m_lstGameObj[1].GetComponent<UILabel>();
        SelectSp = attributeCpt.m_lstGameObj[2].GetComponent<UISprite>();
    }

    public void Init(PhotoEffectType curType, int curId)
    {
        EffectType = curType;
        CurEffectId = curId;
        var effectData = Shark.DataInstance<Shark.Tab_PhotoEffect>.Instance.GetDataById(curId);
        // If the row is missing, the label and sprite keep their old contents, but the selection
        // state is still updated below.
        if (effectData != null)
        {
            UIManager.SetLabel(DescLabel, effectData.Name);
            UIManager.SetSprite(BgSp, effectData.BtnBgIconName);
            DescLabel.color = Utils.GetColorByString(effectData.BtnLabelColor);
        }
        SetSelect(curId == PhotoEffectManager.Instance.GetCaheEffectID(EffectType));
        BSelect = curId == PhotoEffectManager.Instance.GetCaheEffectID(EffectType);
    }

    public void SetSelect(bool select)
    {
        // The object is toggled only when its state differs from the one requested.
        if (SelectSp.gameObject.activeSelf != select)
        {
            SelectSp.gameObject.SetActive(select);
        }
    }
}
