/*
 * Tracks one colorable part of a skin: its part id, the palette slots from the server, the
 * selected slot and the resolved color. UpdateAvatarPartUnit stores the server's selection as a
 * baseline, the UI can change SelectIndex and ColorOpt, IsChanged compares against that baseline,
 * and CleanUp restores it. When no slot is selected, the color comes from the part and color
 * tables.
 */
using System.Collections.Generic;
using Shark;

public class AvatarPartUnit
{
    public int AvatarId;
    public int PartId;
    public int SelectIndex = -1;
    /// <summary>
    /// Baseline selection from the last server update, used by IsChanged and CleanUp.
    /// </summary>
    private int m_LocalSelectIndex = -1;
    private int m_nColor;
    public int ColorId = -1;
    public bool bIsSelect = false;

    public EColorOptType ColorOpt = EColorOptType.None;
    public List<SMDAvatarPartColor> ColorList = new List<SMDAvatarPartColor>();

    public AvatarPartUnit(int nAvatarId,int nPartId)
    {
        AvatarId = nAvatarId;
        SelectIndex = -1;
        PartId = nPartId;
        SetDefaultColor();
    }

    /// <summary>
    /// Uses the part table's DefaultColor; -1 writes 0 directly, otherwise the color table's RGB
    /// goes through the Color setter, so an RGB of 0 keeps the previous value. A missing part row
    /// leaves every field unchanged.
    /// </summary>
    private void SetDefaultColor()
    {
        Tab_PlayerSkinPart vPartTab = DataInstance<Tab_PlayerSkinPart>.Instance.GetDataById(PartId);
        if (vPartTab != null)
        {
            ColorId = vPartTab.DefaultColor;
            if (ColorId == -1)
            {
                m_nColor = 0;
            }
            else
            {
                Tab_PlayerSkinColor vColorTab = DataInstance<Tab_PlayerSkinColor>.Instance.GetDataById(ColorId);
                if (vColorTab != null)
                {
                    Color = vColorTab.RGB;
                }
            }
        }
    }

    /// <summary>
    /// Assigning 0 keeps the previous color. A part whose default ColorId is -1 reads 0 because
    /// SetDefaultColor writes the field directly.
    /// </summary>
    public int Color
    {
        get { return m_nColor; }
        set
        {
            if (value == 0)
                return;

            m_nColor = value;
        }
    }

    public AvatarPartUnit(SMDAvatarPartUnit vAvatarPartUnit)
    {
        UpdateAvatarPartUnit(vAvatarPartUnit);
    }
    
    /// <summary>
    /// SelectIndex must be -1 or a valid index into Colors; ColorOpt is cleared, so pending edits
    /// are dropped.
    /// </summary>
    public void UpdateAvatarPartUnit(SMDAvatarPartUnit vAvatarPartUnit)
    {
        AvatarId = vAvatarPartUnit.AvatarId;
        PartId = vAvatarPartUnit.PartId;
        SelectIndex = vAvatarPartUnit.SelectIndex;
        m_LocalSelectIndex = vAvatarPartUnit.SelectIndex;
        ColorList = vAvatarPartUnit.Colors;
        ColorOpt = EColorOptType.None;

        if (SelectIndex != -1)
        {
            ColorId = vAvatarPartUnit.Colors[SelectIndex].ColorId;
            Color = vAvatarPartUnit.Colors[SelectIndex].Color;
        }
        else
        {
            SetDefaultColor();
        }
    }
    
    /// <summary>
    /// Returns the first slot whose ColorId is -1, or -1 if every slot is filled.
    /// </summary>
    public int GetEmptyColorIndex()
    {
        for (int i = 0; i < ColorList.Count; i++)
        {
            if (ColorList[i].ColorId == -1)
            {
                return i;
            }
        }
        return -1;
    }

    /// <summary>
    /// An IndexChanged edit counts only if the selection differs from the baseline, so picking the
    /// same slot back reports no change.
    /// </summary>
    public bool IsChanged()
    {
        if (ColorOpt == EColorOptType.None)
            return false;
        else if (ColorOpt == EColorOptType.ColorChanged)
            return true;
        else if (ColorOpt == EColorOptType.IndexChanged)
            return m_LocalSelectIndex != SelectIndex;

        return false;
    }

    /// <summary>
    /// Reverts to the baseline selection and its color, or the table default when none is selected.
    /// </summary>
    public void CleanUp()
    {
        ColorOpt = EColorOptType.None;
        SelectIndex = m_LocalSelectIndex;

        if (SelectIndex != -1)
        {
            ColorId = ColorList[SelectIndex].ColorId;
            Color = ColorList[SelectIndex].Color;
        }
        else
        {
            SetDefaultColor();
        }
    }
}
