/*
 * Holds what is known of another player as public fields that callers fill directly. CleanUp puts
 * every field back to its declared default, so one instance can be reused for the next player.
 * FillOtherEquips swaps in a copy of a given equipment list. The two Get methods fold numbered
 * percentage slots, stored in ten-thousandths, into one combined figure. Increases multiply as
 * factors, while each reduction first passes through the banded CalculatePMDamageDec curve.
 * Nothing here validates or clamps stored values.
 */
using System;
using System.Collections.Generic;
using Shark;

/// <summary>
/// The attributes and equipment of another player whose details the server sent (for the other
/// player's property panel), and whether they are shown as tips.
/// </summary>
public class OtherPlayerData
{
    public bool IsOtherTips = false;
    /// <summary>
    /// Null by default and after CleanUp, so any reader has to check it before use.
    /// </summary>
    public SMDKneadFaceFinalData KneadFaceData = null;
    /// <summary>
    /// Both lists start empty rather than null, and CleanUp and FillOtherEquips keep that by
    /// assigning new lists. Readers can therefore iterate them without a null check.
    /// </summary>
    public List<AvatarColorInfo> AvatarColorInfos = new List<AvatarColorInfo>();
    public List<ChatShowEquip> ShowEquipList = new List<ChatShowEquip>();
    public long PMAttack = 0;
    public int MenPai = 0;
    public int Level = 0;
    public string PartnerName = "";
    public long HpMax = 0;
    public int PMDefence = 0;
    public int Critical = 0;
    public int Hit = 0;
    public int Miss = 0;
    public long Guid = 0;
    public int Sex = 0;
    public string GuildName = "";
    public int Penetrate = 0;
    public int Tenacity = 0;
    public int CritDamInc = 0;
    public int NormalBattleHealing = 0;
    public int CritDamDec = 0;
    public float MoveSpeed = 0f;
    public float AttackSpeed = 0f;
    public int ElemAttack = 0;
    public int ElemDefence = 0;
    public int HuiXinHitRate = 0;
    public int HXDamageIncPercent = 0;
    public int DamageDec = 0;
    public int DamageInc = 0;
    public int ShanBiLv = 0;
    public int DamageIncPercent7 = 0;
    /// <summary>
    /// PMDamageDecPercent5 to 7 (this one included) are stored but not folded into
    /// GetPMDamageDecPercent, which reads only the unnumbered slot and slots 1 to 4.
    /// </summary>
    public int PMDamageDecPercent6 = 0;
    public int BlockPercent = 0;
    public int BlockIncPerent = 0;
    public int BlockDecPercent = 0;
    public int PenetrationPercent = 0;
    public int SkillDamageDelPercent = 0;
    public int DeCritical = 0;
    public int AttackRecoverHp = 0;
    public int SkillDamageIncPercent = 0;
    public int XuanMingAttack = 0;
    public int XuanMingDefence = 0;
    public int ChunYangAttack = 0;
    public int ChunYangDefence = 0;
    public int WuJiAttack = 0;
    public int WuJiDefence = 0;
    public int PVPDamageIncPercent = 0;
    public int PVPDamageDecPercent = 0;
    public int RealmSuppressPercent = 0;
    public int RealmResistPercent = 0;
    public int XingHuoAttack = 0;
    public int XingHuoDefense = 0;
    public int XingHuiAttack = 0;
    public int XingHuiDefense = 0;
    public int XingHunAttack = 0;
    public int XingHunDefense = 0;
    public int WingId = 0;
    public int ActivityAvatarID = 0;
    public long CombatPower = 0;
    public int XingHunSelectId = 0;
    public string Name = "";
    public int BigLevel = 0;
    public int HuaShenLevel = 0;
    public int ChangeJobLevel = 0;
    public int GuildPostition = 0;
    public int ShenTongPVPDamageIncPercent = 0;
    public int ShenTongPVEDamageIncPercent1 = 0;
    public int ShenTongPVEDamageIncPercent2 = 0;
    public int ClothModelId = 0;
    public int WeaponModelId = 0;
    public int PAttack = 0;
    public int MAttack = 0;
    public int DamageIncPercent = 0;
    public int PMDamageDecPercent = 0;
    public int ObjId = 0;
    public int TeamId = 0;
    public int TeamMemberCount = 0;
    public int CurrentTitle = 0;
    public bool AvatarColorChange = false;
    public int SmallLevel = 0;
    public int DamageIncPercent1 = 0;
    public int DamageIncPercent2 = 0;
    public int DamageIncPercent3 = 0;
    public int DamageIncPercent4 = 0;
    public int DamageIncPercent5 = 0;
    public int DamageIncPercent6 = 0;
    public int DamageIncPercent8 = 0;
    public int PMDamageDecPercent1 = 0;
    public int PMDamageDecPercent2 = 0;
    public int PMDamageDecPercent3 = 0;
    public int PMDamageDecPercent4 = 0;
    public int PMDamageDecPercent5 = 0;
    public int PMDamageDecPercent7 = 0;
    public int HeadPeiShiId = 0;
    public int BasePMDefence = 0;
    public int HairId = 0;
    public int XingHuoIncPercent = 0;
    public int XingHuiIncPercent = 0;
    public int XingHunIncPercent = 0;
    public int GoldAttackElectric = 0;
    public int GoldDefenceElectric = 0;
    public int GoldAttackForst = 0;
    public int GoldDefenceForst = 0;
    public int GoldAttackSnow = 0;
    public int GoldDefenceSnow = 0;
    public int GoldAttackIce = 0;
    public int GoldDefenceIce = 0;
    public int GoldAttackFire = 0;
    public int GoldDefenceFire = 0;
    public int GoldAttackThunder = 0;
    public int GoldDefenceThunder = 0;
    public int HuiXinHitDecRate = 0;
    public int HuiXinDamageDecPercent = 0;
    public int ShenYuHitPercent = 0;
    public int ShenYuMissPercent = 0;
    public int ShenYuPercent = 0;
    public int ShenYuIncPercent = 0;
    public int ShenJiPercent = 0;
    public int ShenJiDelPercent = 0;
    public int ShenJiDamIncPercent = 0;
    public int ShenJiDamDelPercent = 0;
    public int ShenWangZhanJiaAttack = 0;
    public int ShenWangZhanJiaDefence = 0;
    public int ShenWangZhanJiaDamInc = 0;

    /// <summary>
    /// Every field gets the same value as its initializer above, so a field added to the class has
    /// to be reset here too or it carries over from the previous player. The lists are replaced,
    /// not cleared, so a list already handed to a caller keeps its old contents.
    /// </summary>
    public void CleanUp()
    {
        IsOtherTips = false;
        KneadFaceData = null;
        AvatarColorInfos = new List<AvatarColorInfo>();
        ShowEquipList = new List<ChatShowEquip>();
        PMAttack = 0;
        MenPai = 0;
        Level = 0;
        PartnerName = "";
        HpMax = 0;
        PMDefence = 0;
        Critical = 0;
        Hit = 0;
        Miss = 0;
        Guid = 0;
        Sex = 0;
        GuildName = "";
        Penetrate = 0;
        Tenacity = 0;
        CritDamInc = 0;
        NormalBattleHealing = 0;
        CritDamDec = 0;
        MoveSpeed = 0f;
        AttackSpeed = 0f;
        ElemAttack = 0;
        ElemDefence = 0;
        HuiXinHitRate = 0;
        HXDamageIncPercent = 0;
        DamageDec = 0;
        DamageInc = 0;
        ShanBiLv = 0;
        DamageIncPercent7 = 0;
        PMDamageDecPercent6 = 0;
        BlockPercent = 0;
        BlockIncPerent = 0;
        BlockDecPercent = 0;
        PenetrationPercent = 0;
        SkillDamageDelPercent = 0;
        DeCritical = 0;
        AttackRecoverHp = 0;
        SkillDamageIncPercent = 0;
        XuanMingAttack = 0;
        XuanMingDefence = 0;
        ChunYangAttack = 0;
        ChunYangDefence = 0;
        WuJiAttack = 0;
        WuJiDefence = 0;
        PVPDamageIncPercent = 0;
        PVPDamageDecPercent = 0;
        RealmSuppressPercent = 0;
        RealmResistPercent = 0;
        XingHuoAttack = 0;
        XingHuoDefense = 0;
        XingHuiAttack = 0;
        XingHuiDefense = 0;
        XingHunAttack = 0;
        XingHunDefense = 0;
        WingId = 0;
        ActivityAvatarID = 0;
        CombatPower = 0;
        XingHunSelectId = 0;
        Name = "";
        BigLevel = 0;
        HuaShenLevel = 0;
        ChangeJobLevel = 0;
        GuildPostition = 0;
        ShenTongPVPDamageIncPercent = 0;
        ShenTongPVEDamageIncPercent1 = 0;
        ShenTongPVEDamageIncPercent2 = 0;
        ClothModelId = 0;
        WeaponModelId = 0;
        PAttack = 0;
        MAttack = 0;
        DamageIncPercent = 0;
        PMDamageDecPercent = 0;
        ObjId = 0;
        TeamId = 0;
        TeamMemberCount = 0;
        CurrentTitle = 0;
        AvatarColorChange = false;
        SmallLevel = 0;
        DamageIncPercent1 = 0;
        DamageIncPercent2 = 0;
        DamageIncPercent3 = 0;
        DamageIncPercent4 = 0;
        DamageIncPercent5 = 0;
        DamageIncPercent6 = 0;
        DamageIncPercent8 = 0;
        PMDamageDecPercent1 = 0;
        PMDamageDecPercent2 = 0;
        PMDamageDecPercent3 = 0;
        PMDamageDecPercent4 = 0;
        PMDamageDecPercent5 = 0;
        PMDamageDecPercent7 = 0;
        HeadPeiShiId = 0;
        BasePMDefence = 0;
        HairId = 0;
        XingHuoIncPercent = 0;
        XingHuiIncPercent = 0;
        XingHunIncPercent = 0;
        GoldAttackElectric = 0;
        GoldDefenceElectric = 0;
        GoldAttackForst = 0;
        GoldDefenceForst = 0;
        GoldAttackSnow = 0;
        GoldDefenceSnow = 0;
        GoldAttackIce = 0;
        GoldDefenceIce = 0;
        GoldAttackFire = 0;
        GoldDefenceFire = 0;
        GoldAttackThunder = 0;
        GoldDefenceThunder = 0;
        HuiXinHitDecRate = 0;
        HuiXinDamageDecPercent = 0;
        ShenYuHitPercent = 0;
        ShenYuMissPercent = 0;
        ShenYuPercent = 0;
        ShenYuIncPercent = 0;
        ShenJiPercent = 0;
        ShenJiDelPercent = 0;
        ShenJiDamIncPercent = 0;
        ShenJiDamDelPercent = 0;
        ShenWangZhanJiaAttack = 0;
        ShenWangZhanJiaDefence = 0;
        ShenWangZhanJiaDamInc = 0;
    }

    /// <summary>
    /// A null argument leaves an empty list. Only the elements of the caller's list are taken, not
    /// the list object, so later adds or removes on it do not show here.
    /// </summary>
    public void FillOtherEquips(List<ChatShowEquip> equips)
    {
        // A fresh list on each call means earlier equipment is replaced, not appended to.
        ShowEquipList = new List<ChatShowEquip>();
        if (equips != null)
        {
            ShowEquipList.AddRange(equips);
        }
    }

    /// <summary>
    /// The damage increases compound: each slot multiplies by (1 + value / 10000); the result is the
    /// extra damage in ten-thousandths (slots 7 and 8 are not part of it).
    /// </summary>
    public int GetDamageIncPercent()
    {
        // Start from a factor of 1; each slot multiplies it, so increases compound rather than
        // add. Example: DamageIncPercent 1000 and DamageIncPercent1 2000, others 0, give 1.1 × 1.2
        // = 1.32, and the method returns 3200 rather than the 3000 a plain sum would give. A slot
        // of -10000 makes the factor 0 and the result -10000.
        float vfTemp = 1;
        vfTemp *= (1 + DamageIncPercent / 10000.0f);
        vfTemp *= (1 + DamageIncPercent1 / 10000.0f);
        vfTemp *= (1 + DamageIncPercent2 / 10000.0f);
        vfTemp *= (1 + DamageIncPercent3 / 10000.0f);
        vfTemp *= (1 + DamageIncPercent4 / 10000.0f);
        vfTemp *= (1 + DamageIncPercent5 / 10000.0f);
        vfTemp *= (1 + DamageIncPercent6 / 10000.0f);
        vfTemp = vfTemp * 10000 - 10000;
        // Convert.ToInt32 rounds to the nearest integer (ties to even) instead of truncating,
        // which absorbs float error such as 13199.999 becoming 13200. A value outside the int
        // range throws OverflowException.
        return Convert.ToInt32(vfTemp);
    }

    /// <summary>
    /// The damage reductions compound over their pass-through fractions (as RoleAttrData has it);
    /// the result is the reduction in ten-thousandths.
    /// </summary>
    public int GetPMDamageDecPercent()
    {
        // With all slots 0 every factor is 1 and the result is 0. Example: PMDamageDecPercent 5000
        // and PMDamageDecPercent1 5000 each let 0.5 of the damage through, so 0.5 × 0.5 = 0.25
        // passes and the method returns 10000 − 2500 = 7500.
        float vfTemp = CalculatePMDamageDec(PMDamageDecPercent);
        vfTemp *= CalculatePMDamageDec(PMDamageDecPercent1);
        vfTemp *= CalculatePMDamageDec(PMDamageDecPercent2);
        vfTemp *= CalculatePMDamageDec(PMDamageDecPercent3);
        vfTemp *= CalculatePMDamageDec(PMDamageDecPercent4);
        vfTemp = 10000 - vfTemp * 10000;
        return Convert.ToInt32(vfTemp);
    }

    /// <summary>
    /// Turns one slot value into the fraction of damage that still gets through. Reduction counts
    /// in full up to 0.65 (6500), then in shrinking bands: 0.65–0.75 at a half, 0.75–0.85 at a
    /// quarter, 0.85–0.95 at an eighth, 0.95–1.5 at a sixteenth and 1.5–5.0 at a thirty-second. The
    /// reduction tops out at 0.88125 from 50000 upward, so the factor never drops below 0.11875.
    /// Zero or negative values reduce nothing and return 1.
    /// </summary>
    private static float CalculatePMDamageDec(float iVal)
    {
        float val = iVal / 10000;
        // Each term is the part of val inside one band, clamped to 0 below the band and to the
        // band width above it, then scaled. Example: 8000 gives val 0.8, so 0.65 + 0.1/2 + 0.05/4
        // = 0.7125 and 0.2875 passes.
        float vfDel = (Math.Max(0, (Math.Min(3.5f, val - 1.5f)))) / 32 +
            (Math.Max(0, (Math.Min(0.55f, val - 0.95f)))) / 16 +
            (Math.Max(0, (Math.Min(0.1f, val - 0.85f)))) / 8 +
            (Math.Max(0, (Math.Min(0.1f, val - 0.75f)))) / 4 +
            (Math.Max(0, (Math.Min(0.1f, val - 0.65f)))) / 2 +
            (Math.Max(0, (Math.Min(0.65f, val))));
        return 1 - vfDel;
    }
}
