/*
 * Holds one role's combat and growth attributes as plain settable values, most of them ints that
 * start at zero and are stored without any range check. Only two setters do more than store: Level
 * looks up the level-experience table to refresh MaxExp, and MenPai forwards a changed value to
 * GfxLogicBrige. CleanUp zeroes a listed subset of backing fields directly, bypassing both
 * setters. The four Get...Percent methods fold the numbered percentage fields, read as
 * ten-thousandths, into combined figures. Damage increases stack multiplicatively, while each
 * damage reduction first passes through the diminishing-returns curve in CalculatePMDamageDec and
 * is then multiplied in.
 */
using System;
using Shark;

/// <summary>
/// There is no constructor, so a new instance holds each field's initializer value. MenPai and Sex
/// therefore read 0 on a fresh object but -1 after CleanUp, and code testing for an unset role sees
/// different values in the two cases.
/// </summary>
public class RoleAttrData
{
    /// <summary>
    /// ExHpMax is the only long among the Ex-prefixed auto-properties. No Ex value is reset by
    /// CleanUp, and neither are the Gold, ShenYu, ShenJi, God and ShenTong groups further down.
    /// Each keeps whatever was last assigned until it is written again.
    /// </summary>
    public long ExHpMax {set;get;}

    public int ExPMAttack { get; set; }
    public int ReliveHp { get; set; }
    public int ExPMDefence { get; set; }

    /// <summary>
    /// The Ex auto-properties have no named backing field. CleanUp could only reset them through
    /// their setters, as it does for the Xing auto-properties, and it does not do so.
    /// </summary>
    public int ExHit { get; set; }
    public int ExAbsoluteHitPercent { get; set; }


    public int ExMiss { get; set; }
    public int ExAbsoluteMissPercent { get; set; }

    /// <summary>
    /// ExCritical and ExDeCritical are separate storage from Critical and DeCritical further down.
    /// Writing one leaves the other untouched, and nothing in this class adds them together.
    /// </summary>
    public int ExCritical { get; set; }
    public int ExDeCritical { get; set; }

    public int ExCritDamInc { get; set; }

    public int ExCritDamDec { get; set; }

    /// <summary>
    /// ExHuiXinHitRate and ExHuiXinHitDecRate are independent of HuiXinHitRate and HuiXinHitDecRate
    /// below. The same holds for ExHXDamageIncPercent and ExHuiXinDamageDecPrecent against
    /// HXDamageIncPercent and HuiXinDamageDecPercent.
    /// </summary>
    public int ExHuiXinHitRate { get; set; }
    public int ExHuiXinHitDecRate { get; set; }

    public int ExHXDamageIncPercent { get; set; }
    public int ExHuiXinDamageDecPrecent { get; set; }

    public int ExPenetrationPercent { get; set; }

    /// <summary>
    /// The Ex block trio is separate from BlockPercent, BlockIncPercent and BlockDecPercent, which
    /// CleanUp does reset.
    /// </summary>
    public int ExBlockPercent { get; set; }
    public int ExBlockIncPercent { get; set; }
    public int ExBlockDecPercent { get; set; }

    public int ExSkillDamageIncPercent { get; set; }
    public int ExSkillDamageDelPercent { get; set; }

    public int ExSkillIncPercent { get; set; }
    public int ExSkillDecPercent { get; set; }

    public int ExDefenceDecPercent { get; set; }
    public int ExDefenceDecAntiPercent { get; set; }

    /// <summary>
    /// ExDamageInc and ExDamageDec are flat values distinct from DamageInc and DamageDec. Nothing
    /// in this class combines the two pairs.
    /// </summary>
    public int ExDamageInc { get; set; }
    public int ExDamageDec { get; set; }

    public int ExHpDecMaxPercent { get; set; }
    public int ExHpDecAntiMaxPercent { get; set; }

    /// <summary>
    /// GetDamageIncPercent does not read ExDamageIncPercent or ExDamageDecPercent. The combining
    /// methods only read the m_n-backed DamageIncPercent and PMDamageDecPercent families.
    /// </summary>
    public int ExDamageIncPercent { get; set; }
    public int ExDamageDecPercent { get; set; }

    public int ExDamageIncBuffPercent { get; set; }
    public int ExDamageDecBuffPercent { get; set; }
    /// <summary>
    /// The four Ex PVP values are separate from PVPDamageIncPercent, PVPDamageDecPercent,
    /// PVPDamIncPercent1 and PVPDamDelPercent1. None of these PVP values feeds the combining
    /// methods at the end of the class.
    /// </summary>
    public int ExPVPDamageIncPercent { get; set; }
    public int ExPVPDamageDecPercent { get; set; }

    public int ExPVPDamageIncBuffPercent { get; set; }
    public int ExPVPDamageDecBuffPercent { get; set; }

    public int ExIgnoreDefPercent { get; set; }
    public int ExIgnoreDefAntiPercent { get; set; }
    
    /// <summary>
    /// The Gold properties come in attack/defence pairs for Electric, Forst, Snow, Ice, Fire and
    /// Thunder, twelve in all. Each is a plain stored int with no link between the halves of a
    /// pair, and CleanUp leaves all of them unchanged.
    /// </summary>
    int m_nGoldAttackElectric = 0;
    public int GoldAttackElectric
    {
        get
        {
            return m_nGoldAttackElectric;
        }
        set
        {
            m_nGoldAttackElectric = value;
        }
    }
    int m_nGoldDefenceElectric = 0;
    public int GoldDefenceElectric
    {
        get
        {
            return m_nGoldDefenceElectric;
        }
        set
        {
            m_nGoldDefenceElectric = value;
        }
    }
    int m_nGoldAttackForst = 0;
    public int GoldAttackForst
    {
        get
        {
            return m_nGoldAttackForst;
        }
        set
        {
            m_nGoldAttackForst = value;
        }
    }
    int m_nGoldDefenceForst = 0;
    public int GoldDefenceForst
    {
        get
        {
            return m_nGoldDefenceForst;
        }
        set
        {
            m_nGoldDefenceForst = value;
        }
    }
    int m_nGoldAttackSnow = 0;
    public int GoldAttackSnow
    {
        get
        {
            return m_nGoldAttackSnow;
        }
        set
        {
            m_nGoldAttackSnow = value;
        }
    }
    int m_nGoldDefenceSnow = 0;
    public int GoldDefenceSnow
    {
        get
        {
            return m_nGoldDefenceSnow;
        }
        set
        {
            m_nGoldDefenceSnow = value;
        }
    }
    int m_nGoldAttackIce = 0;
    public int GoldAttackIce
    {
        get
        {
            return m_nGoldAttackIce;
        }
        set
        {
            m_nGoldAttackIce = value;
        }
    }
    int m_nGoldDefenceIce = 0;
    public int GoldDefenceIce
    {
        get
        {
            return m_nGoldDefenceIce;
        }
        set
        {
            m_nGoldDefenceIce = value;
        }
    }
    int m_nGoldAttackFire = 0;
    public int GoldAttackFire
    {
        get
        {
            return m_nGoldAttackFire;
        }
        set
        {
            m_nGoldAttackFire = value;
        }
    }
    int m_nGoldDefenceFire = 0;
    public int GoldDefenceFire
    {
        get
        {
            return m_nGoldDefenceFire;
        }
        set
        {
            m_nGoldDefenceFire = value;
        }
    }
    int m_nGoldAttackThunder = 0;
    public int GoldAttackThunder
    {
        get
        {
            return m_nGoldAttackThunder;
        }
        set
        {
            m_nGoldAttackThunder = value;
        }
    }
    int m_nGoldDefenceThunder = 0;
    public int GoldDefenceThunder
    {
        get
        {
            return m_nGoldDefenceThunder;
        }
        set
        {
            m_nGoldDefenceThunder = value;
        }
    }
    /// <summary>
    /// PVPDamIncPercent1 and PVPDamDelPercent1 are stored independently of PVPDamageIncPercent and
    /// PVPDamageDecPercent. They survive CleanUp.
    /// </summary>
    int m_nPVPDamIncPercent1 = 0;
    public int PVPDamIncPercent1
    {
        get
        {
            return m_nPVPDamIncPercent1;
        }
        set
        {
            m_nPVPDamIncPercent1 = value;
        }
    }
    int m_nPVPDamDelPercent1 = 0;
    public int PVPDamDelPercent1
    {
        get
        {
            return m_nPVPDamDelPercent1;
        }
        set
        {
            m_nPVPDamDelPercent1 = value;
        }
    }
    /// <summary>
    /// YuanShenAddExpRate is only stored here. No experience value in this class is scaled by it.
    /// </summary>
    int m_nYuanShenAddExpRate = 0;
    public int YuanShenAddExpRate
    {
        get
        {
            return m_nYuanShenAddExpRate;
        }
        set
        {
            m_nYuanShenAddExpRate = value;
        }
    }
    /// <summary>
    /// The four ShenYu values and the four ShenJi values after them are stored as given. They are
    /// not reset by CleanUp.
    /// </summary>
    int m_nShenYuHitPercent = 0;
    public int ShenYuHitPercent
    {
        get
        {
            return m_nShenYuHitPercent;
        }
        set
        {
            m_nShenYuHitPercent = value;
        }
    }
    int m_nShenYuMissPercent = 0;
    public int ShenYuMissPercent
    {
        get
        {
            return m_nShenYuMissPercent;
        }
        set
        {
            m_nShenYuMissPercent = value;
        }
    }
    int m_nShenYuPercent = 0;
    public int ShenYuPercent
    {
        get
        {
            return m_nShenYuPercent;
        }
        set
        {
            m_nShenYuPercent = value;
        }
    }
    int m_nShenYuIncPercent = 0;
    public int ShenYuIncPercent
    {
        get
        {
            return m_nShenYuIncPercent;
        }
        set
        {
            m_nShenYuIncPercent = value;
        }
    }
    int m_nShenJiPercent = 0;
    public int ShenJiPercent
    {
        get
        {
            return m_nShenJiPercent;
        }
        set
        {
            m_nShenJiPercent = value;
        }
    }
    int m_nShenJiDelPercent = 0;
    public int ShenJiDelPercent
    {
        get
        {
            return m_nShenJiDelPercent;
        }
        set
        {
            m_nShenJiDelPercent = value;
        }
    }
    int m_nShenJiDamIncPercent = 0;
    public int ShenJiDamIncPercent
    {
        get
        {
            return m_nShenJiDamIncPercent;
        }
        set
        {
            m_nShenJiDamIncPercent = value;
        }
    }
    int m_nShenJiDamDelPercent = 0;
    public int ShenJiDamDelPercent
    {
        get
        {
            return m_nShenJiDamDelPercent;
        }
        set
        {
            m_nShenJiDamDelPercent = value;
        }
    }
    /// <summary>
    /// The God attack/defence percentages and their numbered damage variants keep their last value
    /// across CleanUp.
    /// </summary>
    int m_nGodAttackAddPercent = 0;
    public int GodAttackAddPercent
    {
        get
        {
            return m_nGodAttackAddPercent;
        }
        set
        {
            m_nGodAttackAddPercent = value;
        }
    }
    int m_nGodDefenceAddPercent = 0;
    public int GodDefenceAddPercent
    {
        get
        {
            return m_nGodDefenceAddPercent;
        }
        set
        {
            m_nGodDefenceAddPercent = value;
        }
    }
    int m_nGodAttackDamIncPercnet1 = 0;
    public int GodAttackDamIncPercnet1
    {
        get
        {
            return m_nGodAttackDamIncPercnet1;
        }
        set
        {
            m_nGodAttackDamIncPercnet1 = value;
        }
    }
    int m_nGodDefenceDamDelPercent1 = 0;
    public int GodDefenceDamDelPercent1
    {
        get
        {
            return m_nGodDefenceDamDelPercent1;
        }
        set
        {
            m_nGodDefenceDamDelPercent1 = value;
        }
    }
    /// <summary>
    /// This HuiXinHitDecRate is a different value from the ExHuiXinHitDecRate auto-property at the
    /// top, and it is not cleared by CleanUp.
    /// </summary>
    int m_nHuiXinHitDecRate = 0;
    public int HuiXinHitDecRate
    {
        get
        {
            return m_nHuiXinHitDecRate;
        }
        set
        {
            m_nHuiXinHitDecRate = value;
        }
    }
    int m_nHuiXinDamageDecPercent = 0;
    public int HuiXinDamageDecPercent
    {
        get
        {
            return m_nHuiXinDamageDecPercent;
        }
        set
        {
            m_nHuiXinDamageDecPercent = value;
        }
    }

    /// <summary>
    /// The ShenTong group has one PVP increase and two numbered PVE increases. None of the three is
    /// zeroed by CleanUp or read by the combining methods.
    /// </summary>
    int m_nShenTongPVPDamageIncPercent = 0;
    public int ShenTongPVPDamageIncPercent
    {
        get
        {
            return m_nShenTongPVPDamageIncPercent;
        }
        set
        {
            m_nShenTongPVPDamageIncPercent = value;
        }
    }

    int m_nShenTongPVEDamageIncPercent1 = 0;
    public int ShenTongPVEDamageIncPercent1
    {
        get
        {
            return m_nShenTongPVEDamageIncPercent1;
        }
        set
        {
            m_nShenTongPVEDamageIncPercent1 = value;
        }
    }

    int m_nShenTongPVEDamageIncPercent2 = 0;
    public int ShenTongPVEDamageIncPercent2
    {
        get
        {
            return m_nShenTongPVEDamageIncPercent2;
        }
        set
        {
            m_nShenTongPVEDamageIncPercent2 = value;
        }
    }


    /// <summary>
    /// 玄冥攻撃力
    /// </summary>
    int m_nXuanMingAttack = 0;
    /// <summary>
    /// The XuanMing, ChunYang and WuJi attack/defence pairs are zeroed by CleanUp, unlike the Gold
    /// pairs above.
    /// </summary>
    public int XuanMingAttack
    {
        get
        {
            return m_nXuanMingAttack;
        }
        set
        {
            m_nXuanMingAttack = value;
        }
    }

    /// <summary>
    /// 玄冥防御力
    /// </summary>
    int m_nXuanMingDefence = 0;
    public int XuanMingDefence
    {
        get
        {
            return m_nXuanMingDefence;
        }
        set
        {
            m_nXuanMingDefence = value;
        }
    }

    /// <summary>
    /// 純阳攻撃力
    /// </summary>
    int m_nChunYangAttack = 0;
    public int ChunYangAttack
    {
        get
        {
            return m_nChunYangAttack;
        }
        set
        {
            m_nChunYangAttack = value;
        }
    }

    /// <summary>
    /// 純阳防御力
    /// </summary>
    int m_nChunYangDefence = 0;
    public int ChunYangDefence
    {
        get
        {
            return m_nChunYangDefence;
        }
        set
        {
            m_nChunYangDefence = value;
        }
    }

    /// <summary>
    /// 霧結攻撃力
    /// </summary>
    int m_nWuJiAttack = 0;
    public int WuJiAttack
    {
        get
        {
            return m_nWuJiAttack;
        }
        set
        {
            m_nWuJiAttack = value;
        }
    }

    /// <summary>
    /// 霧結防御力
    /// </summary>
    int m_nWuJiDefence = 0;
    public int WuJiDefence
    {
        get
        {
            return m_nWuJiDefence;
        }
        set
        {
            m_nWuJiDefence = value;
        }
    }


    /// <summary>
    /// 元素攻撃力
    /// </summary>
    int m_nElemAttack = 0;
    /// <summary>
    /// ElemAttack and ElemDefence are cleared by CleanUp together with the HuiXin rate and HX
    /// damage fields that follow.
    /// </summary>
    public int ElemAttack
    {
        get
        {
            return m_nElemAttack;
        }
        set
        {
            m_nElemAttack = value;
        }
    }

    /// <summary>
    /// 元素防御力
    /// </summary>
    int  m_nElemDefence = 0;
    public int ElemDefence
    {
        get
        {
            return m_nElemDefence;
        }
        set
        {
            m_nElemDefence = value;
        }
    }

    /// <summary>
    /// 会心爆击率
    /// </summary>
    int m_nHuiXinHitRate = 0;
    /// <summary>
    /// HuiXinHitRate is reset by CleanUp, while HuiXinHitDecRate above is not. After a reset the
    /// rate reads 0 but the reduction keeps its old value.
    /// </summary>
    public int HuiXinHitRate
    {
        get
        {
            return m_nHuiXinHitRate;
        }
        set
        {
            m_nHuiXinHitRate = value;
        }
    }

    /// <summary>
    /// 会心爆击伤害提升比
    /// </summary>
    int m_nHXDamageIncPercent = 0;
    public int HXDamageIncPercent
    {
        get
        {
            return m_nHXDamageIncPercent; ;
        }
        set
        {
            m_nHXDamageIncPercent = value;
        }
    }

    /// <summary>
    /// 攻撃速度
    /// </summary>
    float m_fAttackSpeed = 0;
	/// <summary>
	/// The two speeds are floats and are zeroed by CleanUp. The setters accept any value, including
	/// negatives.
	/// </summary>
	public float AttackSpeed
    {
        get
        {
            return m_fAttackSpeed;
        }
        set
        {
            m_fAttackSpeed = value;
        }
    }

    /// <summary>
    /// 移動速度
    /// </summary>
    float m_fMoveSpeed = 0;
    public float MoveSpeed
    {
        get
        {
            return m_fMoveSpeed;
        }
        set
        {
            m_fMoveSpeed = value;
        }
    }

    /// <summary>
    /// 戦力
    /// </summary>
    long  m_nCombatValue = 0;
    /// <summary>
    /// CombatValue is a long and is only stored here. It is not recomputed from the other
    /// attributes when they change.
    /// </summary>
    public long CombatValue
    {
        get
        {
            return m_nCombatValue;
        }
        set
        {
            m_nCombatValue = value;
        }
    }


    /// <summary>
    /// 人物等级
    /// </summary>
    public int m_nLevel = 0;
    /// <summary>
    /// Setting Level also refreshes MaxExp. The table row id is 10000 plus the new level, so Level
    /// = 35 reads row 10035 and copies its Exp into m_nMaxExp. The lookup runs on every assignment,
    /// even when the level is unchanged. Writing the public m_nLevel field directly skips it, and
    /// CleanUp does exactly that.
    /// </summary>
    public int Level
    {
        get
        {
            return m_nLevel;
        }
        set
        {
            m_nLevel = value;
            Tab_LevelExp levelnext = DataInstance<Tab_LevelExp>.Instance.GetDataById(10000 + m_nLevel);
            // When no row exists for the id, m_nMaxExp is left as it was. MaxExp then still
            // reports the previous level's value rather than zero.
            if (null != levelnext)
            {
                m_nMaxExp = levelnext.Exp;
            }
        }
    }

    /// <summary>
    /// 人物門派
    /// </summary>
    public int m_MenPai = 0;
    /// <summary>
    /// MenPai is the only attribute here that notifies another object. That other object is
    /// GfxLogicBrige.Instance, and it is only told when the value actually changes.
    /// </summary>
    public int MenPai
    {
        get
        {
            return m_MenPai;
        }
        set
        {
           // Assigning the value MenPai already holds skips the bridge entirely, so repeated
           // identical assignments cause no bridge writes.
           if(m_MenPai != value)
           {
               // The bridge is written before m_MenPai is updated. Anything reading this object's
               // MenPai during that write still sees the old value.
               GfxLogicBrige.Instance.MenPai = value;
           }
            m_MenPai = value;
        }
    }

    /// <summary>
    /// 人物性別
    /// </summary>
    public int m_Sex = 0;
    /// <summary>
    /// Sex has no side effect, unlike MenPai. It reads 0 on a new instance and -1 after CleanUp.
    /// </summary>
    public int Sex
    {
        get
        {
            return m_Sex;
        }
        set
        {
            m_Sex = value;
        }
    }

    /// <summary>
    /// 人物真實GUID
    /// </summary>
    ulong m_RoleGUID = 0;
    /// <summary>
    /// RoleGUID is an unsigned 64-bit value. It is 0 both initially and after CleanUp.
    /// </summary>
    public ulong RoleGUID
    {
        get
        {
            return m_RoleGUID;
        }
        set
        {
            m_RoleGUID = value;
        }
    }

    /// <summary>
    /// 当前HP
    /// </summary>
    long  m_nCurHp = 0;
    /// <summary>
    /// Nothing here keeps CurHp within 0..MaxHP. Whatever is assigned is stored as is, including
    /// values above MaxHP or below zero.
    /// </summary>
    public long CurHp
    {
        get
        {
            return m_nCurHp;
        }
        set
        {
            m_nCurHp = value;
        }
    }

    /// <summary>
    /// 最大HP
    /// </summary>
    long  m_nMaxHP = 0;
    /// <summary>
    /// MaxHP, BaseMaxHp and ExHpMax are three unrelated stores. Only MaxHP and BaseMaxHp are zeroed
    /// by CleanUp.
    /// </summary>
    public long MaxHP
    {
        get
        {
            return m_nMaxHP;
        }
        set
        {
            m_nMaxHP = value;
        }
    }

    /// <summary>
    /// 当前AP
    /// </summary>
    int m_nCurAp = 0;
    /// <summary>
    /// CurAp and MaxAp are not in CleanUp's list, so they keep their values across a reset. No
    /// clamp relates the current value to the maximum.
    /// </summary>
    public int CurAp
    {
        get
        {
            return m_nCurAp;
        }
        set
        {
            m_nCurAp = value;
        }
    }

    /// <summary>
    /// 最大AP
    /// </summary>
    int m_nMaxAp = 0;
    public int MaxAp
    {
        get
        {
            return m_nMaxAp;
        }
        set
        {
            m_nMaxAp = value;
        }
    }

    /// <summary>
    /// 当前拥有经验
    /// </summary>
    long  m_nCurExp = 0;
    /// <summary>
    /// CurExp is a long while the offline experience values below are ints. It is not compared
    /// against MaxExp here, so reaching MaxExp triggers nothing in this class.
    /// </summary>
    public long CurExp
    {
        get
        {
            return m_nCurExp;
        }
        set
        {
            m_nCurExp = value;
        }
    }

    /// <summary>
    /// 当前等级最大经验
    /// </summary>
    long  m_nMaxExp = 0;
    /// <summary>
    /// MaxExp has two writers: this setter and the Level setter's table lookup. Whichever runs last
    /// wins. Assigning MaxExp and then Level replaces the assigned value whenever the table has a
    /// row for that level.
    /// </summary>
    public long MaxExp
    {
        get
        {
            return m_nMaxExp;
        }
        set
        {
            m_nMaxExp = value;
        }
    }

    /// <summary>
    /// 离线经验
    /// </summary>
    int m_nOffLineExp = 0;
    /// <summary>
    /// OffLineExp and OffLineMaxExp are stored independently. Neither setter caps the first by the
    /// second.
    /// </summary>
    public int OffLineExp
    {
        get
        {
            return m_nOffLineExp;
        }
        set
        {
            m_nOffLineExp = value;
        }
    }

    /// <summary>
    /// 离线经验上限
    /// </summary>
    int m_nOffLineMaxExp = 0;
    public int OffLineMaxExp
    {
        get
        {
            return m_nOffLineMaxExp;
        }
        set
        {
            m_nOffLineMaxExp = value;
        }
    }

    /// <summary>
    /// 物理攻擊力
    /// </summary>
    int m_nPAttck = 0;
    /// <summary>
    /// PAttack is backed by m_nPAttck. That is the name CleanUp resets, so a renamed field must be
    /// renamed in CleanUp too.
    /// </summary>
    public int PAttack
    {
        get
        {
            return m_nPAttck;
        }
        set
        {
            m_nPAttck = value;
        }
    }

    /// <summary>
    /// 法力攻擊力
    /// </summary>
    int m_nMAttack = 0;
    public int MAttack
    {
        get
        {
            return m_nMAttack;
        }
        set
        {
            m_nMAttack = value;
        }
    }

    /// <summary>
    /// 命中等級
    /// </summary>
    int m_nHit = 0;
    public int Hit
    {
        get
        {
            return m_nHit;
        }
        set
        {
            m_nHit = value;
        }
    }

    /// <summary>
    /// 暴擊等級
    /// </summary>
    int m_nCritical = 0;
    public int Critical
    {
        get
        {
            return m_nCritical;
        }
        set
        {
            m_nCritical = value;
        }
    }

    /// <summary>
    /// 壓力等级
    /// </summary>
    int m_nDeCritical = 0;
    /// <summary>
    /// DeCritical is not in CleanUp's list, while Critical beside it is. After a reset DeCritical
    /// keeps its old value.
    /// </summary>
    public int DeCritical
    {
        get
        {
            return m_nDeCritical;
        }
        set
        {
            m_nDeCritical = value;
        }
    }

    /// <summary>
    /// 閃避等級
    /// </summary>
    int m_nMiss = 0;
    public int Miss
    {
        get
        {
            return m_nMiss;
        }
        set
        {
            m_nMiss = value;
        }
    }

    /// <summary>
    /// 穿透等級
    /// </summary>
    int m_nPenetrate = 0;
    public int Penetrate
    {
        get
        {
            return m_nPenetrate;
        }
        set
        {
            m_nPenetrate = value;
        }
    }

    /// <summary>
    /// 暴擊傷害提升
    /// </summary>
    int m_nCritDamInc = 0;
    public int CritDamInc
    {
        get
        {
            return m_nCritDamInc;
        }
        set
        {
            m_nCritDamInc = value;
        }
    }

    /// <summary>
    /// 提高伤害数值
    /// </summary>
    int m_nDamageInc = 0;
    public int DamageInc
    {
        get
        {
            return m_nDamageInc;
        }
        set
        {
            m_nDamageInc = value;
        }
    }

    /// <summary>
    /// 降低伤害数值
    /// </summary>
    int m_nDamageDec = 0;
    public int DamageDec
    {
        get
        {
            return m_nDamageDec;
        }
        set
        {
            m_nDamageDec = value;
        }
    }

	/// <summary>
	/// 防具附加物防提高比例
	/// </summary>
    int m_nPMDefenceIncPercentByArmor = 0;
    /// <summary>
    /// The armor and weapon percentages are only stored here. They are not applied to PMDefence,
    /// MaxHP or PMAttack by this class.
    /// </summary>
    public int PMDefenceIncPercentByArmor
    {
        get
        {
            return m_nPMDefenceIncPercentByArmor;
        }
        set
        {
            m_nPMDefenceIncPercentByArmor = value;
        }
    }

	/// <summary>
	/// 防具附加物HP上限提高比例
	/// </summary>
    int m_nHpMaxIncPercentByArmor = 0;
    public int HpMaxIncPercentByArmor
    {
        get
        {
            return m_nHpMaxIncPercentByArmor;
        }
        set
        {
            m_nHpMaxIncPercentByArmor = value;
        }
    }

	/// <summary>
	/// 武器附加物C攻提高比例
	/// </summary>
    int  m_nPMAttackIncPercentByWeapon = 0;
    public int PMAttackIncPercentByWeapon
    {
        get
        {
            return m_nPMAttackIncPercentByWeapon;
        }
        set
        {
            m_nPMAttackIncPercentByWeapon = value;
        }
    }

    /// <summary>
    /// 韌性
    /// </summary>
    int m_nTenacity = 0;
    public int Tenacity
    {
        get
        {
            return m_nTenacity;
        }
        set
        {
            m_nTenacity = value;
        }
    }

    /// <summary>
    /// 降低暴擊伤害
    /// </summary>
    int m_nCritDamDec = 0;
    public int CritDamDec
    {
        get
        {
            return m_nCritDamDec;
        }
        set
        {
            m_nCritDamDec = value;
        }
    }

    /// <summary>
    /// HP提高万分比
    /// </summary>
    int m_nHpMaxPercent = 0;
    /// <summary>
    /// HpMaxPercent, PAttackPercent and MAttackPercent are not zeroed by CleanUp, unlike
    /// PMAttackPercent and PMDefencePercent further down.
    /// </summary>
    public int HpMaxPercent
    {
        get
        {
            return m_nHpMaxPercent;
        }
        set
        {
            m_nHpMaxPercent = value;
        }
    }

    /// <summary>
    /// 物理攻擊力万分比
    /// </summary>
    int m_nPAttackPercent = 0;
    public int PAttackPercent
    {
        get
        {
            return m_nPAttackPercent;
        }
        set
        {
            m_nPAttackPercent = value;
        }
    }

    /// <summary>
    /// 法術攻擊力万分比
    /// </summary>
    int m_nMAttackPercent = 0;
    public int MAttackPercent
    {
        get
        {
            return m_nMAttackPercent;
        }
        set
        {
            m_nMAttackPercent = value;
        }
    }

     /// <summary>
     ///提高伤害万分比
     /// </summary>
    int m_nDamageIncPercent = 0;
    /// <summary>
    /// m_nDamageIncPercent is the first factor in GetDamageIncPercent. CleanUp does not zero it, so
    /// its last value keeps feeding that product after a reset.
    /// </summary>
    public int DamageIncPercent
    {
        get
        {
            return m_nDamageIncPercent;
        }
        set
        {
            m_nDamageIncPercent = value;
        }
    }

    /// <summary>
    /// 物理攻擊力加成
    /// </summary>
    long m_nPMAttack = 0;
    /// <summary>
    /// PMAttack is a long while PMDefence is an int. Values assigned between them go through
    /// whatever conversion the caller uses.
    /// </summary>
    public long PMAttack
    {
        get
        {
            return m_nPMAttack;
        }
        set
        {
            m_nPMAttack = value;
        }
    }

    /// <summary>
    /// 物理防御
    /// </summary>
    int  m_nPMDefence = 0;
    public int PMDefence
    {
        get
        {
            return m_nPMDefence;
        }
        set
        {
            m_nPMDefence = value;
        }
    }

    /// <summary>
    /// RealPMDefence is stored separately from PMDefence and BasePMDefence. Nothing in this class
    /// derives one from the others.
    /// </summary>
    int m_RealPMDefence = 0;
    public int RealPMDefence
    {
        get
        {
            return m_RealPMDefence;
        }
        set
        {
            m_RealPMDefence = value;
        }
    }

    /// <summary>
    /// 物理攻擊力提高比例
    /// </summary>
    int m_nPMAttackPercent = 0;
    public int PMAttackPercent
    {
        get
        {
            return m_nPMAttackPercent;
        }
        set
        {
            m_nPMAttackPercent = value;
        }
    }

    /// <summary>
    /// 物理防御比例
    /// </summary>
    int m_nPMDefencePercent = 0;
    /// <summary>
    /// PMDefencePercent and PMAttackPercent are plain stored values. They are not multiplied into
    /// PMDefence or PMAttack here.
    /// </summary>
    public int PMDefencePercent
    {
        get
        {
            return m_nPMDefencePercent;
        }
        set
        {
            m_nPMDefencePercent = value;
        }
    }
    

    /// <summary>
    /// 戦斗回气量
    /// </summary>
    int m_nNormalBattleHealing = 0;
    public int NormalBattleHealing
    {
        get
        {
            return m_nNormalBattleHealing;
        }
        set
        {
            m_nNormalBattleHealing = value;
        }
    }

    /// <summary>
    /// 降低物理伤害万分比
    /// </summary>
    int m_nPMDamageDecPercent = 0;
    /// <summary>
    /// PMDamageDecPercent is the first input to GetPMDamageDecPercent. It passes through
    /// CalculatePMDamageDec like the numbered reductions.
    /// </summary>
    public int PMDamageDecPercent
    {
        get
        {
            return m_nPMDamageDecPercent;
        }
        set
        {
            m_nPMDamageDecPercent = value;
        }
    }

    /// <summary>
    /// 閃避提高比例
    /// </summary>
    int m_nMissIncPercent = 0;
    public int MissIncPercent
    {
        get
        {
            return m_nMissIncPercent;
        }
        set
        {
            m_nMissIncPercent = value;
        }
    }

    /// <summary>
    /// 银币增加比例
    /// </summary>
    int m_nMoneyDropPercent = 0;
    /// <summary>
    /// The two drop percentages are stored only. They are reset by CleanUp.
    /// </summary>
    public int MoneyDropPercent
    {
        get
        {
            return m_nMoneyDropPercent;
        }
        set
        {
            m_nMoneyDropPercent = value;
        }
    }

    /// <summary>
    /// 装备掉落增加比例
    /// </summary>
    int m_nEquipDropPercent = 0;
    public int EquipDropPercent
    {
        get
        {
            return m_nEquipDropPercent;
        }
        set
        {
            m_nEquipDropPercent = value;
        }
    }

    /// <summary>
    /// 星魂带来的攻击力增加
    /// </summary>
    int m_nStarSoulAttack = 0;
    public int StarSoulAttack
    {
        get
        {
            return m_nStarSoulAttack;
        }
        set
        {
            m_nStarSoulAttack = value;
        }
    }

	/// <summary>
    /// 自动拾取灵石
	/// </summary>
    int m_nAutoPickUp = 0;
    public int AutoPickUp
    {
        get
        {
            return m_nAutoPickUp;
        }
        set
        {
            m_nAutoPickUp = value;
        }
    }

	/// <summary>
	/// 基础血量上限
	/// </summary>
    int m_nBaseMaxHp = 0;
    /// <summary>
    /// The Base values are kept next to the totals without any link. Changing BaseHit does not
    /// change Hit, for example.
    /// </summary>
    public int BaseMaxHp
    {
        get
        {
            return m_nBaseMaxHp;
        }
        set
        {
            m_nBaseMaxHp = value;
        }
    }

	/// <summary>
	/// 基础物防
	/// </summary>
    int m_nBasePMDefence = 0;
    public int BasePMDefence
    {
        get
        {
            return m_nBasePMDefence;
        }
        set
        {
            m_nBasePMDefence = value;
        }
    }

	/// <summary>
	/// 基础闪避
	/// </summary>
    int m_nBaseMiss = 0;
    public int BaseMiss
    {
        get
        {
            return m_nBaseMiss;
        }
        set
        {
            m_nBaseMiss = value;
        }
    }

	/// <summary>
	/// 基础命中
	/// </summary>
    int m_nBaseHit = 0;
    public int BaseHit
    {
        get
        {
            return m_nBaseHit;
        }
        set
        {
            m_nBaseHit = value;
        }
    }

	/// <summary>
	/// 增加伤害比例1
	/// </summary>
    int m_nDamageIncPercent1 = 0;
    /// <summary>
    /// DamageIncPercent1 to 6 are multiplied into GetDamageIncPercent, while 7 and 8 go into
    /// GetDamageUpPercent. Moving a field between the methods moves its effect between the two
    /// reported figures.
    /// </summary>
    public int DamageIncPercent1
    {
        get
        {
            return m_nDamageIncPercent1;
        }
        set
        {
            m_nDamageIncPercent1 = value;
        }
    }
	/// <summary>
	/// 增加伤害比例2
	/// </summary>
    int m_nDamageIncPercent2 = 0;
    public int DamageIncPercent2
    {
        get
        {
            return m_nDamageIncPercent2;
        }
        set
        {
            m_nDamageIncPercent2 = value;
        }
    }
	/// <summary>
	/// 增加伤害比例3
	/// </summary>
    int m_nDamageIncPercent3 = 0;
    public int DamageIncPercent3
    {
        get
        {
            return m_nDamageIncPercent3;
        }
        set
        {
            m_nDamageIncPercent3 = value;
        }
    }
	/// <summary>
	/// 增加伤害比例4
	/// </summary>
    int m_nDamageIncPercent4 = 0;
    public int DamageIncPercent4
    {
        get
        {
            return m_nDamageIncPercent4;
        }
        set
        {
            m_nDamageIncPercent4 = value;
        }
    }
	/// <summary>
	/// 增加伤害比例5
	/// </summary>
    int m_nDamageIncPercent5 = 0;
    public int DamageIncPercent5
    {
        get
        {
            return m_nDamageIncPercent5;
        }
        set
        {
            m_nDamageIncPercent5 = value;
        }
    }
	/// <summary>
	/// 增加伤害比例6
	/// </summary>
    int m_nDamageIncPercent6 = 0;
    public int DamageIncPercent6
    {
        get
        {
            return m_nDamageIncPercent6;
        }
        set
        {
            m_nDamageIncPercent6 = value;
        }
    }
	/// <summary>
	/// 增加伤害比例7
	/// </summary>
    int m_nDamageIncPercent7 = 0;
    public int DamageIncPercent7
    {
        get
        {
            return m_nDamageIncPercent7;
        }
        set
        {
            m_nDamageIncPercent7 = value;
        }
    }
	/// <summary>
	/// 增加伤害比例8
	/// </summary>
    int m_nDamageIncPercent8 = 0;
    public int DamageIncPercent8
    {
        get
        {
            return m_nDamageIncPercent8;
        }
        set
        {
            m_nDamageIncPercent8 = value;
        }
    }

	/// <summary>
	/// 降低物理伤害比例1
	/// </summary>
    int m_nPMDamageDecPercent1 = 0;
    /// <summary>
    /// PMDamageDecPercent1 to 4 feed GetPMDamageDecPercent, while 5 to 7 feed
    /// GetPMDamageDownPercent. Each is shaped by CalculatePMDamageDec before being multiplied in.
    /// </summary>
    public int PMDamageDecPercent1
    {
        get
        {
            return m_nPMDamageDecPercent1;
        }
        set
        {
            m_nPMDamageDecPercent1 = value;
        }
    }

	/// <summary>
	/// 降低物理伤害比例2
	/// </summary>
    int m_nPMDamageDecPercent2 = 0;
    public int PMDamageDecPercent2
    {
        get
        {
            return m_nPMDamageDecPercent2;
        }
        set
        {
            m_nPMDamageDecPercent2 = value;
        }
    }

	/// <summary>
	/// 降低物理伤害比例3
	/// </summary>
    int m_nPMDamageDecPercent3 = 0;
    public int PMDamageDecPercent3
    {
        get
        {
            return m_nPMDamageDecPercent3;
        }
        set
        {
            m_nPMDamageDecPercent3 = value;
        }
    }

	/// <summary>
	/// 降低物理伤害比例4
	/// </summary>
    int m_nPMDamageDecPercent4 = 0;
    public int PMDamageDecPercent4
    {
        get
        {
            return m_nPMDamageDecPercent4;
        }
        set
        {
            m_nPMDamageDecPercent4 = value;
        }
    }
	/// <summary>
	/// 降低物理伤害比例5
	/// </summary>
    int m_nPMDamageDecPercent5 = 0;
    public int PMDamageDecPercent5
    {
        get
        {
            return m_nPMDamageDecPercent5;
        }
        set
        {
            m_nPMDamageDecPercent5 = value;
        }
    }
	/// <summary>
	/// 降低物理伤害比例6
	/// </summary>
    int m_nPMDamageDecPercent6 = 0;
    public int PMDamageDecPercent6
    {
        get
        {
            return m_nPMDamageDecPercent6;
        }
        set
        {
            m_nPMDamageDecPercent6 = value;
        }
    }
	/// <summary>
	/// 降低物理伤害比例7
	/// </summary>
    int m_nPMDamageDecPercent7 = 0;
    public int PMDamageDecPercent7
    {
        get
        {
            return m_nPMDamageDecPercent7;
        }
        set
        {
            m_nPMDamageDecPercent7 = value;
        }
    }

	/// <summary>
	/// 闪避率
	/// </summary>
    int m_nShanBiLv = 0;
    /// <summary>
    /// ShanBiLv is a separate store from Miss, BaseMiss and MissIncPercent. Nothing here combines
    /// them.
    /// </summary>
    public int ShanBiLv
    {
        get
        {
            return m_nShanBiLv;
        }
        set
        {
            m_nShanBiLv = value;
        }
    }

    /// <summary>
    /// 格挡比例
    /// </summary>
    int m_nBlockPercent = 0;
    /// <summary>
    /// BlockPercent, BlockIncPercent and BlockDecPercent are zeroed by CleanUp. They are not read
    /// by any calculation in this class.
    /// </summary>
    public int BlockPercent
    {
        get
        {
            return m_nBlockPercent;
        }
        set
        {
            m_nBlockPercent = value;
        }
    }

    /// <summary>
    /// 格挡提高比例
    /// </summary>
    int m_nBlockIncPercent = 0;
    public int BlockIncPercent
    {
        get
        {
            return m_nBlockIncPercent;
        }
        set
        {
            m_nBlockIncPercent = value;
        }
    }

    /// <summary>
    /// 格挡降低比例
    /// </summary>
    int m_nBlockDecPercent = 0;
    public int BlockDecPercent
    {
        get
        {
            return m_nBlockDecPercent;
        }
        set
        {
            m_nBlockDecPercent = value;
        }
    }

	/// <summary>
	/// 穿透概率
	/// </summary>
    int m_nPenetrationPercent = 0;
    public int PenetrationPercent
    {
        get
        {
            return m_nPenetrationPercent;
        }
        set
        {
            m_nPenetrationPercent = value;
        }
    }

	/// <summary>
	/// 技能降低伤害比例
	/// </summary>
    int m_nSkillDamageDelPercent = 0;
    /// <summary>
    /// The skill damage reduction and increase pair is stored only. Neither is part of the combined
    /// damage methods.
    /// </summary>
    public int SkillDamageDelPercent
    {
        get
        {
            return m_nSkillDamageDelPercent;
        }
        set
        {
            m_nSkillDamageDelPercent = value;
        }
    }

	/// <summary>
	/// 技能提高伤害比例
	/// </summary>
    int m_nSkillDamageIncPercent = 0;
    public int SkillDamageIncPercent
    {
        get
        {
            return m_nSkillDamageIncPercent;
        }
        set
        {
            m_nSkillDamageIncPercent = value;
        }
    }

	/// <summary>
	/// 攻击时回复的血量
	/// </summary>
    int m_nAttackRecoverHp = 0;
    public int AttackRecoverHp
    {
        get
        {
            return m_nAttackRecoverHp;
        }
        set
        {
            m_nAttackRecoverHp = value;
        }
    }

	/// <summary>
	/// 增加PVP玩家伤害万分比
	/// </summary>
    int m_nPVPDamageIncPercent = 0;
    /// <summary>
    /// PVPDamageIncPercent and PVPDamageDecPercent are reset by CleanUp. They are independent of
    /// the Ex PVP values.
    /// </summary>
    public int PVPDamageIncPercent
    {
        get
        {
            return m_nPVPDamageIncPercent;
        }
        set
        {
            m_nPVPDamageIncPercent = value;
        }
    }

	/// <summary>
	/// 降低PVP玩家伤害万分比
	/// </summary>
    int m_nPVPDamageDecPercent = 0;
    public int PVPDamageDecPercent
    {
        get
        {
            return m_nPVPDamageDecPercent;
        }
        set
        {
            m_nPVPDamageDecPercent = value;
        }
    }
	/// <summary>
	/// 境界带来的额外攻击力比例
	/// </summary>
    int m_RealmSuppressPercent = 0;
    /// <summary>
    /// The realm pair is cleared by CleanUp and is used by no calculation here.
    /// </summary>
    public int RealmSuppressPercent
    {
        get
        {
            return m_RealmSuppressPercent;
        }
        set
        {
            m_RealmSuppressPercent = value;
        }
    }
	/// <summary>
	/// 境界带来的额外防御力比例
	/// </summary>
    int m_RealmResistPercent = 0;
    public int RealmResistPercent
    {
        get
        {
            return m_RealmResistPercent;
        }
        set
        {
            m_RealmResistPercent = value;
        }
    }

	/// <summary>
	/// 宝石增加物理攻擊力比例
	/// </summary>
    int m_nBaoShiPMAttackIncPercent = 0;
    /// <summary>
    /// The two BaoShi percentages are absent from CleanUp's list. They keep their last values after
    /// a reset.
    /// </summary>
    public int BaoShiPMAttackIncPercent
    {
        get
        {
            return m_nBaoShiPMAttackIncPercent;
        }
        set
        {
            m_nBaoShiPMAttackIncPercent = value;
        }
    }


	/// <summary>
	/// 宝石增加HP上限比例
	/// </summary>
    int m_nBaoShiHpMaxIncPercent = 0;
    public int BaoShiHpMaxIncPercent
    {
        get
        {
            return m_nBaoShiHpMaxIncPercent;
        }
        set
        {
            m_nBaoShiHpMaxIncPercent = value;
        }
    }
    

    /// <summary>
    /// DamageIncPercent9 to 13 are the remaining factors of GetDamageIncPercent. A field added to
    /// that family is ignored until it is multiplied in there and reset in CleanUp.
    /// </summary>
    int m_nDamageIncPercent9 = 0;
    public int DamageIncPercent9
    {
        get
        {
            return m_nDamageIncPercent9;
        }
        set
        {
            m_nDamageIncPercent9 = value;
        }
    }

    int m_nDamageIncPercent10 = 0;
    public int DamageIncPercent10
    {
        get
        {
            return m_nDamageIncPercent10;
        }
        set
        {
            m_nDamageIncPercent10 = value;
        }
    }

    int m_nDamageIncPercent11 = 0;
    public int DamageIncPercent11
    {
        get
        {
            return m_nDamageIncPercent11;
        }
        set
        {
            m_nDamageIncPercent11 = value;
        }
    }

    int m_nDamageIncPercent12 = 0;
    public int DamageIncPercent12
    {
        get
        {
            return m_nDamageIncPercent12;
        }
        set
        {
            m_nDamageIncPercent12 = value;
        }
    }

    int m_nDamageIncPercent13 = 0;
    public int DamageIncPercent13
    {
        get
        {
            return m_nDamageIncPercent13;
        }
        set
        {
            m_nDamageIncPercent13 = value;
        }
    }

    /// <summary>
    /// DamageIncPercent14 to 18 join 7 and 8 in GetDamageUpPercent, so they are reported separately
    /// from the general increase.
    /// </summary>
    int m_nDamageIncPercent14 = 0;
    public int DamageIncPercent14
    {
        get
        {
            return m_nDamageIncPercent14;
        }
        set
        {
            m_nDamageIncPercent14 = value;
        }
    }

    int m_nDamageIncPercent15 = 0;
    public int DamageIncPercent15
    {
        get
        {
            return m_nDamageIncPercent15;
        }
        set
        {
            m_nDamageIncPercent15 = value;
        }
    }

    int m_nDamageIncPercent16 = 0;
    public int DamageIncPercent16
    {
        get
        {
            return m_nDamageIncPercent16;
        }
        set
        {
            m_nDamageIncPercent16 = value;
        }
    }

    int m_nDamageIncPercent17 = 0;
    public int DamageIncPercent17
    {
        get
        {
            return m_nDamageIncPercent17;
        }
        set
        {
            m_nDamageIncPercent17 = value;
        }
    }

    int m_nDamageIncPercent18 = 0;
    public int DamageIncPercent18
    {
        get
        {
            return m_nDamageIncPercent18;
        }
        set
        {
            m_nDamageIncPercent18 = value;
        }
    }

    /// <summary>
    /// PMDamageDecPercent8 to 12 complete the ten inputs of GetPMDamageDecPercent.
    /// </summary>
    int m_nPMDamageDecPercent8 = 0;
    public int PMDamageDecPercent8
    {
        get
        {
            return m_nPMDamageDecPercent8;
        }
        set
        {
            m_nPMDamageDecPercent8 = value;
        }
    }

    int m_nPMDamageDecPercent9 = 0;
    public int PMDamageDecPercent9
    {
        get
        {
            return m_nPMDamageDecPercent9;
        }
        set
        {
            m_nPMDamageDecPercent9 = value;
        }
    }

    int m_nPMDamageDecPercent10 = 0;
    public int PMDamageDecPercent10
    {
        get
        {
            return m_nPMDamageDecPercent10;
        }
        set
        {
            m_nPMDamageDecPercent10 = value;
        }
    }

    int m_nPMDamageDecPercent11 = 0;
    public int PMDamageDecPercent11
    {
        get
        {
            return m_nPMDamageDecPercent11;
        }
        set
        {
            m_nPMDamageDecPercent11 = value;
        }
    }

    int m_nPMDamageDecPercent12 = 0;
    public int PMDamageDecPercent12
    {
        get
        {
            return m_nPMDamageDecPercent12;
        }
        set
        {
            m_nPMDamageDecPercent12 = value;
        }
    }

    /// <summary>
    /// PMDamageDecPercent13 to 19, together with 5 to 7, make up the ten inputs of
    /// GetPMDamageDownPercent.
    /// </summary>
    int m_nPMDamageDecPercent13 = 0;
    public int PMDamageDecPercent13
    {
        get
        {
            return m_nPMDamageDecPercent13;
        }
        set
        {
            m_nPMDamageDecPercent13 = value;
        }
    }

    int m_nPMDamageDecPercent14 = 0;
    public int PMDamageDecPercent14
    {
        get
        {
            return m_nPMDamageDecPercent14;
        }
        set
        {
            m_nPMDamageDecPercent14 = value;
        }
    }

    int m_nPMDamageDecPercent15 = 0;
    public int PMDamageDecPercent15
    {
        get
        {
            return m_nPMDamageDecPercent15;
        }
        set
        {
            m_nPMDamageDecPercent15 = value;
        }
    }

    int m_nPMDamageDecPercent16 = 0;
    public int PMDamageDecPercent16
    {
        get
        {
            return m_nPMDamageDecPercent16;
        }
        set
        {
            m_nPMDamageDecPercent16 = value;
        }
    }

    int m_nPMDamageDecPercent17 = 0;
    public int PMDamageDecPercent17
    {
        get
        {
            return m_nPMDamageDecPercent17;
        }
        set
        {
            m_nPMDamageDecPercent17 = value;
        }
    }

    int m_nPMDamageDecPercent18 = 0;
    public int PMDamageDecPercent18
    {
        get
        {
            return m_nPMDamageDecPercent18;
        }
        set
        {
            m_nPMDamageDecPercent18 = value;
        }
    }

    int m_nPMDamageDecPercent19 = 0;
    public int PMDamageDecPercent19
    {
        get
        {
            return m_nPMDamageDecPercent19;
        }
        set
        {
            m_nPMDamageDecPercent19 = value;
        }
    }

    /// <summary>
    /// MaxLingGangValue is the only long in this stretch. It is zeroed by CleanUp.
    /// </summary>
    long m_lMaxLingGangValue = 0;
    public long MaxLingGangValue {
        get {
            return m_lMaxLingGangValue;
        }
        set {
            m_lMaxLingGangValue = value;
        }
    }

    /// <summary>
    /// The five HealingDecPercent values are stored and reset but never combined here. Unlike the
    /// damage families, they have no method that folds them into one figure.
    /// </summary>
    int m_HealingDecPercent1 = 0;
    public int HealingDecPercent1
    {
        get
        {
            return m_HealingDecPercent1;
        }
        set
        {
            m_HealingDecPercent1 = value;
        }
    }
    int m_HealingDecPercent2 = 0;
    public int HealingDecPercent2
    {
        get
        {
            return m_HealingDecPercent2;
        }
        set
        {
            m_HealingDecPercent2 = value;
        }
    }
    int m_HealingDecPercent3 = 0;
    public int HealingDecPercent3
    {
        get
        {
            return m_HealingDecPercent3;
        }
        set
        {
            m_HealingDecPercent3 = value;
        }
    }
    int m_HealingDecPercent4 = 0;
    public int HealingDecPercent4
    {
        get
        {
            return m_HealingDecPercent4;
        }
        set
        {
            m_HealingDecPercent4 = value;
        }
    }
    int m_HealingDecPercent5 = 0;
    public int HealingDecPercent5
    {
        get
        {
            return m_HealingDecPercent5;
        }
        set
        {
            m_HealingDecPercent5 = value;
        }
    }

    /// <summary>
    /// DecAddHpDecPercent is stored as given and cleared by CleanUp.
    /// </summary>
    int m_DecAddHpDecPercent = 0;
    public int DecAddHpDecPercent
    {
        get
        {
            return m_DecAddHpDecPercent;
        }
        set
        {
            m_DecAddHpDecPercent = value;
        }
    }

    /// <summary>
    ///.百分比
    /// </summary>
    int m_RecoverLGValueIncPercent = 0;
    /// <summary>
    /// RecoverLGValueIncPercent is zeroed by CleanUp. It is not applied to MaxLingGangValue here.
    /// </summary>
    public int RecoverLGValueIncPercent
    {
        get
        {
            return m_RecoverLGValueIncPercent;
        }
        set
        {
            m_RecoverLGValueIncPercent = value;
        }
    }
    
    /// <summary>
    /// 兴火攻击力
    /// </summary>
    public int XingHuoAttack { get; set; }
    /// <summary>
    /// 兴火防御力
    /// </summary>
    public int XingHuoDefense { get; set; }
    /// <summary>
    /// 兴晦攻击力
    /// </summary>
    public int XingHuiAttack { get; set; }
    /// <summary>
    /// 兴晦防御力
    /// </summary>
    public int XingHuiDefense { get; set; }
    /// <summary>
    /// 兴魂攻击力
    /// </summary>
    public int XingHunAttack { get; set; }
    /// <summary>
    /// 兴魂防御力
    /// </summary>
    public int XingHunDefense { get; set; }

    /// <summary>
    /// 星火属性提高百分比
    /// </summary>
    public int XingHuoIncPercent { get; set; }
    /// <summary>
    /// 星晦属性提高百分比
    /// </summary>
    public int XingHuiIncPercent { get; set; }
    /// <summary>
    /// 星魂属性提高百分比
    /// </summary>
    public int XingHunIncPercent { get; set; }
	
    /// <summary>
    /// The ShenWangZhanJia, WarPet and SoulRing backing fields are public as well as wrapped.
    /// Direct field writes and property writes behave identically because the properties hold no
    /// logic.
    /// </summary>
    public int m_ShenWangZhanJiaAttack = 0;
    public int ShenWangZhanJiaAttack
    {
        get
        {
            return m_ShenWangZhanJiaAttack;
        }
        set
        {
            m_ShenWangZhanJiaAttack = value;
        }
    }

    public int m_ShenWangZhanJiaDefence = 0;
    public int ShenWangZhanJiaDefence
    {
        get
        {
            return m_ShenWangZhanJiaDefence;
        }
        set
        {
            m_ShenWangZhanJiaDefence = value;
        }
    }

    public int m_ShenWangZhanJiaDamInc = 0;
    public int ShenWangZhanJiaDamInc
    {
        get
        {
            return m_ShenWangZhanJiaDamInc;
        }
        set
        {
            m_ShenWangZhanJiaDamInc = value;
        }
    }

    /// <summary>
    /// The three WarPet values are cleared by CleanUp. WarPetCritical is independent of Critical.
    /// </summary>
    public int m_WarPetAttack = 0;
    public int WarPetAttack
    {
        get
        {
            return m_WarPetAttack;
        }
        set
        {
            m_WarPetAttack = value;
        }
    }

    public int m_WarPetAttDamInc = 0;
    public int WarPetAttDamInc
    {
        get
        {
            return m_WarPetAttDamInc;
        }
        set
        {
            m_WarPetAttDamInc = value;
        }
    }

    public int m_WarPetCritical = 0;
    public int WarPetCritical
    {
        get
        {
            return m_WarPetCritical;
        }
        set
        {
            m_WarPetCritical = value;
        }
    }

    /// <summary>
    /// SoulRingAttack and SoulRingDamInc are the last fields CleanUp resets.
    /// </summary>
    public int m_SoulRingAttack = 0;
    public int SoulRingAttack
    {
        get
        {
            return m_SoulRingAttack;
        }
        set
        {
            m_SoulRingAttack = value;
        }
    }

    public int m_SoulRingDamInc = 0;
    public int SoulRingDamInc
    {
        get
        {
            return m_SoulRingDamInc;
        }
        set
        {
            m_SoulRingDamInc = value;
        }
    }

    /// <summary>
    /// Resets the fields it names by direct assignment, so neither the Level table lookup nor the
    /// MenPai bridge update runs. Fields left out of the list keep their values, among them every
    /// Ex property, the Gold pairs, CurAp, MaxAp, DeCritical, DamageIncPercent and the BaoShi pair.
    /// A new field is only reset if it is added here.
    /// </summary>
    public void CleanUp()
    {
        m_nCombatValue = 0;
        // Writing m_nLevel skips the table lookup. m_nMaxExp is zeroed on its own a few lines
        // below.
        m_nLevel = 0;
        // MenPai and Sex become -1 rather than their initial 0. Because the field is written
        // directly, GfxLogicBrige is not told about this change.
        m_MenPai = -1;
        m_Sex = -1;
        m_RoleGUID = 0;
        m_nCurHp = 0;
        m_nMaxHP = 0;
        m_nCurExp = 0;
        m_nMaxExp = 0;
        m_nOffLineExp = 0;
        m_nOffLineMaxExp = 0;
        m_nPAttck = 0;
        m_nMAttack = 0;
        m_nHit = 0;
        m_nCritical = 0;
        m_nMiss = 0;
        m_nPenetrate = 0;
        m_nCritDamInc = 0;
        m_nTenacity = 0;
        m_nCritDamDec = 0;
        m_nPMAttack = 0;
        m_nPMDefence = 0;
        m_nPMAttackPercent = 0;
        m_nPMDefencePercent = 0;        
        m_fAttackSpeed = 0;
        m_fMoveSpeed = 0;
        m_nNormalBattleHealing = 0;
        m_nPMDamageDecPercent = 0;
        m_nMissIncPercent = 0;
        m_nMoneyDropPercent = 0;
        m_nEquipDropPercent = 0;
        m_nElemAttack = 0;
        m_nElemDefence = 0;
        m_nHuiXinHitRate = 0;
        m_nHXDamageIncPercent = 0;
        m_nStarSoulAttack = 0;
        m_nAutoPickUp = 0;
        m_nDamageInc = 0;
        m_nDamageDec = 0;
        m_nPMDefenceIncPercentByArmor = 0;
        m_nHpMaxIncPercentByArmor = 0;
        m_nPMAttackIncPercentByWeapon = 0;
        m_nBaseMaxHp = 0;
        m_nBasePMDefence = 0;
        m_nBaseMiss = 0;
        m_nBaseHit = 0;
        m_RealPMDefence = 0;
        m_nDamageIncPercent1 = 0;
        m_nDamageIncPercent2 = 0;
        m_nDamageIncPercent3 = 0;
        m_nDamageIncPercent4 = 0;
        m_nDamageIncPercent5 = 0;
        m_nDamageIncPercent6 = 0;
        m_nDamageIncPercent7 = 0;
        m_nDamageIncPercent8 = 0;
        m_nPMDamageDecPercent1 = 0;
        m_nPMDamageDecPercent2 = 0;
        m_nPMDamageDecPercent3 = 0;
        m_nPMDamageDecPercent4 = 0;
        m_nPMDamageDecPercent5 = 0;
        m_nPMDamageDecPercent6 = 0;
        m_nPMDamageDecPercent7 = 0;
        m_nShanBiLv = 0;
        m_nSkillDamageDelPercent = 0;
        m_nSkillDamageIncPercent = 0;
        m_nAttackRecoverHp = 0;
        m_nBlockPercent = 0;
        m_nBlockIncPercent = 0;
        m_nBlockDecPercent = 0;
        m_nPenetrationPercent = 0;
        m_nPVPDamageIncPercent = 0;
        m_nPVPDamageDecPercent = 0;
        m_RealmSuppressPercent = 0;
        m_RealmResistPercent = 0;
        m_nXuanMingAttack = 0;
        m_nXuanMingDefence = 0;
        m_nChunYangAttack = 0;
        m_nChunYangDefence = 0;
        m_nWuJiAttack = 0;
        m_nWuJiDefence = 0;
        m_nDamageIncPercent9 = 0;
        m_nDamageIncPercent10 = 0;
        m_nDamageIncPercent11 = 0;
        m_nDamageIncPercent12 = 0;
        m_nDamageIncPercent13 = 0;
        m_nDamageIncPercent14 = 0;
        m_nDamageIncPercent15 = 0;
        m_nDamageIncPercent16 = 0;
        m_nDamageIncPercent17 = 0;
        m_nDamageIncPercent18 = 0;
        m_nPMDamageDecPercent8 = 0;
        m_nPMDamageDecPercent9 = 0;
        m_nPMDamageDecPercent10 = 0;
        m_nPMDamageDecPercent11 = 0;
        m_nPMDamageDecPercent12 = 0;
        m_nPMDamageDecPercent13 = 0;
        m_nPMDamageDecPercent14 = 0;
        m_nPMDamageDecPercent15 = 0;
        m_nPMDamageDecPercent16 = 0;
        m_nPMDamageDecPercent17 = 0;
        m_nPMDamageDecPercent18 = 0;
        m_nPMDamageDecPercent19 = 0;
        m_lMaxLingGangValue = 0;
        m_HealingDecPercent1 = 0;
        m_HealingDecPercent2 = 0;
        m_HealingDecPercent3 = 0;
        m_HealingDecPercent4 = 0;
        m_HealingDecPercent5 = 0;
        m_DecAddHpDecPercent = 0;
        m_RecoverLGValueIncPercent = 0;
        // The Xing values are auto-properties without named fields, so they are reset through
        // their setters.
        XingHuoAttack = 0;
        XingHuoDefense = 0;
        XingHuiAttack = 0;
        XingHuiDefense = 0;
        XingHunAttack = 0;
        XingHunDefense = 0;
        XingHuoIncPercent = 0;
        XingHuiIncPercent = 0;
        XingHunIncPercent = 0;
        m_ShenWangZhanJiaAttack = 0;
        m_ShenWangZhanJiaDefence = 0;
        m_ShenWangZhanJiaDamInc = 0;
        m_WarPetAttack = 0;
        m_WarPetAttDamInc = 0;
        m_WarPetCritical = 0;
        m_SoulRingAttack = 0;
        m_SoulRingDamInc = 0;
    }

    /// <summary>
    /// Returns the combined general damage increase in ten-thousandths. It multiplies (1 + p/10000)
    /// over DamageIncPercent, 1 to 6 and 9 to 13, twelve factors in all, and then subtracts one.
    /// With DamageIncPercent = 1000 and DamageIncPercent1 = 2000, the product is 1.1 × 1.2 = 1.32,
    /// giving 3200 rather than the additive 3000. All inputs at zero give 0.
    /// </summary>
    public int GetDamageIncPercent()
    {
        float vfTemp = 1;
        vfTemp *= (1 + this.m_nDamageIncPercent / 10000.0f);
        vfTemp *= (1 + this.m_nDamageIncPercent1 / 10000.0f);
        vfTemp *= (1 + this.m_nDamageIncPercent2 / 10000.0f);
        vfTemp *= (1 + this.m_nDamageIncPercent3 / 10000.0f);
        vfTemp *= (1 + this.m_nDamageIncPercent4 / 10000.0f);
        vfTemp *= (1 + this.m_nDamageIncPercent5 / 10000.0f);
        vfTemp *= (1 + this.m_nDamageIncPercent6 / 10000.0f);
        vfTemp *= (1 + this.m_nDamageIncPercent9 / 10000.0f);
        vfTemp *= (1 + this.m_nDamageIncPercent10 / 10000.0f);
        vfTemp *= (1 + this.m_nDamageIncPercent11 / 10000.0f);
        vfTemp *= (1 + this.m_nDamageIncPercent12 / 10000.0f);
        vfTemp *= (1 + this.m_nDamageIncPercent13 / 10000.0f);
        // The product is turned back into ten-thousandths of increase over 1. A factor of -10000
        // makes the product zero and the result -10000.
        vfTemp = vfTemp * 10000 - 10000;
        // Convert.ToInt32 rounds to the nearest integer, ties to even. It absorbs float error such
        // as 3199.9998 becoming 3200, and throws OverflowException if the value leaves int range.
        int tDamageIncPercent = System.Convert.ToInt32(vfTemp);
        return tDamageIncPercent;
    }

    /// <summary>
    /// Combines DamageIncPercent7, 8 and 14 to 18 the same way as GetDamageIncPercent, as a
    /// separate figure. With 7 = 500 and 14 = 500 it gives 1.05 × 1.05 = 1.1025, so 1025. Each
    /// numbered increase from 1 to 18 appears in exactly one of the two methods.
    /// </summary>
    public int GetDamageUpPercent()
    {
        float vfTemp = 1;
        vfTemp *= (1 + this.m_nDamageIncPercent7 / 10000.0f);
        vfTemp *= (1 + this.m_nDamageIncPercent8 / 10000.0f);
        vfTemp *= (1 + this.m_nDamageIncPercent14 / 10000.0f);
        vfTemp *= (1 + this.m_nDamageIncPercent15 / 10000.0f);
        vfTemp *= (1 + this.m_nDamageIncPercent16 / 10000.0f);
        vfTemp *= (1 + this.m_nDamageIncPercent17 / 10000.0f);
        vfTemp *= (1 + this.m_nDamageIncPercent18 / 10000.0f);
        vfTemp = vfTemp * 10000 - 10000;
        int tDamageUpPercent = System.Convert.ToInt32(vfTemp);
        return tDamageUpPercent;
    }

    /// <summary>
    /// Returns the combined reduction in ten-thousandths, which is 10000 minus 10000 times the
    /// product of the shaped factors. The inputs are PMDamageDecPercent and 1 to 4 and 8 to 12.
    /// With the base at 3000 and PMDamageDecPercent1 at 2000, the factors are 0.7 and 0.8, the
    /// product is 0.56, and the result is 4400. Each factor lies between 0.11875 and 1, so the
    /// result stays in 0..9999.
    /// </summary>
    public int GetPMDamageDecPercent()
    {
        float vfTemp = CalculatePMDamageDec(m_nPMDamageDecPercent);
        vfTemp *= CalculatePMDamageDec(m_nPMDamageDecPercent1);
        vfTemp *= CalculatePMDamageDec(m_nPMDamageDecPercent2);
        vfTemp *= CalculatePMDamageDec(m_nPMDamageDecPercent3);
        vfTemp *= CalculatePMDamageDec(m_nPMDamageDecPercent4);
        vfTemp *= CalculatePMDamageDec(m_nPMDamageDecPercent8);
        vfTemp *= CalculatePMDamageDec(m_nPMDamageDecPercent9);
        vfTemp *= CalculatePMDamageDec(m_nPMDamageDecPercent10);
        vfTemp *= CalculatePMDamageDec(m_nPMDamageDecPercent11);
        vfTemp *= CalculatePMDamageDec(m_nPMDamageDecPercent12);
        // An input of zero or less yields a factor of 1, so when every input is zero or negative
        // the result is exactly 0.
        vfTemp = 10000 - vfTemp * 10000;
        int tPMDamageDecPercent = System.Convert.ToInt32(vfTemp);
        return tPMDamageDecPercent;
    }

    /// <summary>
    /// Same calculation over PMDamageDecPercent5 to 7 and 13 to 19. Together with
    /// GetPMDamageDecPercent, it covers the base reduction and every numbered one from 1 to 19
    /// exactly once.
    /// </summary>
    public int GetPMDamageDownPercent()
    {
        float vfTemp = CalculatePMDamageDec(m_nPMDamageDecPercent5);
        vfTemp *= CalculatePMDamageDec(m_nPMDamageDecPercent6);
        vfTemp *= CalculatePMDamageDec(m_nPMDamageDecPercent7);
        vfTemp *= CalculatePMDamageDec(m_nPMDamageDecPercent13);
        vfTemp *= CalculatePMDamageDec(m_nPMDamageDecPercent14);
        vfTemp *= CalculatePMDamageDec(m_nPMDamageDecPercent15);
        vfTemp *= CalculatePMDamageDec(m_nPMDamageDecPercent16);
        vfTemp *= CalculatePMDamageDec(m_nPMDamageDecPercent17);
        vfTemp *= CalculatePMDamageDec(m_nPMDamageDecPercent18);
        vfTemp *= CalculatePMDamageDec(m_nPMDamageDecPercent19);
        vfTemp = 10000 - vfTemp * 10000;
        int tPMDamageDailyDecPercent = System.Convert.ToInt32(vfTemp);
        return tPMDamageDailyDecPercent;
    }

    /// <summary>
    /// Maps one reduction in ten-thousandths to the multiplier left after it. The curve reduces
    /// one-for-one up to 0.65 and then with slopes 1/2, 1/4 and 1/8 over each 0.1 step to 0.95. The
    /// slope is 1/16 up to 1.5 and 1/32 up to 5.0, after which the curve is flat. The reduction
    /// therefore caps at 0.88125, and the multiplier never drops below 0.11875.
    /// </summary>
    float CalculatePMDamageDec(float iVal)
    {
        // The int inputs arrive as floats, and dividing by 10000 turns, for example, 8000 into
        // 0.8.
        float val = iVal / 10000;
        // Each term takes only the part of val inside its band and clamps it at zero below.
        // Negative inputs thus contribute nothing. For 0.8 the sum is 0.65 + 0.1/2 + 0.05/4 =
        // 0.7125. For 2.0 it is 0.7375 + 0.55/16 + 0.5/32 = 0.7875.
        float vfDel = (System.Math.Max(0, (System.Math.Min(3.5f, val - 1.5f)))) / 32 +
            (System.Math.Max(0, (System.Math.Min(0.55f, val - 0.95f)))) / 16 +
            (System.Math.Max(0, (System.Math.Min(0.1f, val - 0.85f)))) / 8 +
            (System.Math.Max(0, (System.Math.Min(0.1f, val - 0.75f)))) / 4 +
            (System.Math.Max(0, (System.Math.Min(0.1f, val - 0.65f)))) / 2 +
            (System.Math.Max(0, (System.Math.Min(0.65f, val))));
        // Returns what remains after the reduction, such as 0.2875 for an input of 8000 or 0.7 for
        // 3000. The callers multiply these remainders together.
        return 1 - vfDel;
    }
}
