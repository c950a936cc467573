using UnityEngine;

/// <summary>
/// The free palette of the dye screen: three sliders (red, green, blue) and a preview swatch.
/// Moving a slider dyes the part with the mixed colour and marks its colour as changed; a
/// colour picked elsewhere (a saved one) is shown on the sliders without dyeing again.
/// </summary>
public class AvatarCustomColor : ComponentBase
{
    private UISlider m_Red;
    private UISlider m_Green;
    private UISlider m_Blue;
    private UISprite m_Preview;
    private FittingDyeLogic m_DyeLogic;
    private AvatarPartUnit m_Part;
    private bool m_bSetting = false;

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_Red = attrList.m_lstGameObj[0].GetComponent<UISlider>();
        m_Green = attrList.m_lstGameObj[1].GetComponent<UISlider>();
        m_Blue = attrList.m_lstGameObj[2].GetComponent<UISlider>();
        m_Preview = attrList.m_lstGameObj[3].GetComponent<UISprite>();
        m_Red.onChange.Add(new EventDelegate(OnSliderChange));
        m_Green.onChange.Add(new EventDelegate(OnSliderChange));
        m_Blue.onChange.Add(new EventDelegate(OnSliderChange));
    }

    public void Init(FittingDyeLogic dyeLogic, AvatarPartUnit part)
    {
        m_DyeLogic = dyeLogic;
        m_Part = part;
        if (part != null)
        {
            OnColorChange(part.Color);
        }
    }

    /// <summary>Shows a colour on the sliders and the preview (no dyeing).</summary>
    public void OnColorChange(int nColor)
    {
        Color c = FittingTool.ConvetIntToColor(nColor);
        m_bSetting = true;
        m_Red.value = c.r;
        m_Green.value = c.g;
        m_Blue.value = c.b;
        m_bSetting = false;
        m_Preview.color = c;
    }

    private void OnSliderChange()
    {
        if (m_bSetting)
        {
            return;
        }
        Color c = new Color(m_Red.value, m_Green.value, m_Blue.value);
        m_Preview.color = c;
        if (m_Part == null || m_DyeLogic == null)
        {
            return;
        }
        m_Part.ColorOpt = EColorOptType.ColorChanged;
        m_DyeLogic.ClearColorSavedSelect();
        m_DyeLogic.SetPartColor(FittingTool.ConvertColorToInt(c));
        m_DyeLogic.SetPartCost(m_Part.ColorId);
    }
}
