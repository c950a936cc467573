/*
 * Holds one team member's identity, status and appearance fields for the client. A unit is built
 * either empty, with CleanUp filling sentinel defaults, or from a TeamMemberInfo message, where
 * the constructor runs CleanUp and then InitInfo. InitInfo copies most fields directly and sets a
 * few only when the message marks them as present. For robot members it then overrides appearance
 * fields from the robot table and takes model and sex from the role base attribute row it
 * references.
 */
using System.Collections.Generic;
using UnityEngine;
using Shark;

/// <summary>
/// 队伍成员数据结构
/// </summary>
public class TeamMemberUnit
{
    private long m_lCharGuid;
    /// <summary>
    /// Its backing field m_ClothId is declared further down, just before the constructors; CleanUp
    /// sets it to -1 and InitInfo never assigns it.
    /// </summary>
    public int ClothId
    {
        get { return m_ClothId; }
        set { m_ClothId = value; }
    }
    /// <summary>
    /// CleanUp sets this to null, and it is filled from vInfo.QQData only on the last line of
    /// InitInfo.
    /// </summary>
    public SMDQQGameData QQDaWanKaInfo { get; set; }
    public long CharGuid { get { return m_lCharGuid; } set { m_lCharGuid = value; } }
    private long m_nUserGuidId;
    public long UserGuidId
    {
        set
        {
            m_nUserGuidId = value;
        }
        get
        {
            return m_nUserGuidId;
        }
    }
    private int m_nLevel;
    public int Level { get { return m_nLevel; } set { m_nLevel = value; } }
    /// <summary>
    /// Only the robot branch of InitInfo writes this field, using the robot row's FaceId; CleanUp
    /// does not reset it.
    /// </summary>
    int m_OtherFaceId;
    public int OtherFaceId { get { return m_OtherFaceId; } set { m_OtherFaceId = value; } }
    private int m_nMenPai;
    public int MenPai { get { return m_nMenPai; } set { m_nMenPai = value; } }
    private string m_strName;
    public string Name { get { return m_strName; } set { m_strName = value; } }

    private int m_nViplvl = 0;
    public int Viplvl { get { return m_nViplvl; } set { m_nViplvl = value; } }

    private int m_nRealm = 0;
    public int Realm { get { return m_nRealm; } set { m_nRealm = value; } }

    bool m_IsRobot;
    public bool IsRobot { get { return m_IsRobot; } set { m_IsRobot = value; } }
    private bool m_bOnline;
    public bool Online { get { return m_bOnline; } set { m_bOnline = value; } }

    private long m_nCurHp = 0;
    public long CurHp { get { return m_nCurHp; } set { m_nCurHp = value; } }

    /// <summary>
    /// Both constructors call CleanUp, so the initializer values here and on the other fields are
    /// replaced. For example, m_nCombat starts at 0 but becomes -1.
    /// </summary>
    private long m_nMaxHp = -1;
    public long MaxHp { get { return m_nMaxHp; } set { m_nMaxHp = value; } }

    private int m_nModelId = -1;
    public int ModelId { get { return m_nModelId; } set { m_nModelId = value; } }

    private int m_nWeaponId = -1;
    public int WeaponId { get { return m_nWeaponId; } set { m_nWeaponId = value; } }

    List<AvatarColorInfo> m_AvatarColorInfos;
    public List<AvatarColorInfo> AvatarColorInfo { get { return m_AvatarColorInfos; } set { m_AvatarColorInfos = value; } }

    private bool m_bInTeamShip;
    public bool InTeamShip { get { return m_bInTeamShip; } set { m_bInTeamShip = value; } }

    private int m_nSceneClassId;
    public int SceneClassId { get { return m_nSceneClassId; } set { m_nSceneClassId = value; } }

    private int m_nSceneInstId;
    public int SceneInstId { get { return m_nSceneInstId; } set { m_nSceneInstId = value; } }

    bool m_bAcceptGoToCopyScene;
    public bool AcceptGoToCopyScene { get { return m_bAcceptGoToCopyScene; } set { m_bAcceptGoToCopyScene = value; } }
    private int m_nStarCount;
    public int StarCount
    {
        get { return m_nStarCount; }
        set { m_nStarCount = value; }
    }

    int m_nWingId;
    public int WingId
    {
        set {
            m_nWingId = value;
        }
        get {
            return m_nWingId;
        }
    }

    long m_nCombat = 0;
    public long Combat
    {
        get
        {
            return m_nCombat;
        }
        set
        {
            m_nCombat = value;
        }
    }

    SMDKneadFaceFinalData m_KneadfaceFinalData;

    public SMDKneadFaceFinalData KneadfaceFinalData
    {
        get { return m_KneadfaceFinalData; }
        set { m_KneadfaceFinalData = value; }
    }

    int m_HairId;
    public int HairId
    {
        get { return m_HairId; }
        set { m_HairId = value; }
    }
    int m_Sex;
    public int Sex
    {
        get { return m_Sex; }
        set { m_Sex = value; }
    }

    int m_ClothId;
    public TeamMemberUnit() 
    {
        CleanUp();
    }
    /// <summary>
    /// CleanUp must run first because InitInfo sets model, weapon, online state and avatar colors
    /// only when the message provides them. The m_bOnline initializer is false, so without CleanUp,
    /// a message lacking OnLine would leave Online false instead of true.
    /// </summary>
    public TeamMemberUnit( TeamMemberInfo vInfo )
    {
        CleanUp();
        InitInfo( vInfo );
    }
    /// <summary>
    /// The user guid, robot flag, other face id, scene ids, star count and wing id are not reset
    /// here and keep their current values.
    /// </summary>
    public void CleanUp() 
    {
        m_lCharGuid = -1;
        m_nLevel = 0;
        m_strName = "";
        m_nMenPai = -1;
        m_nViplvl = 0;
        m_nRealm = 0;
        m_nCurHp = 0;
        m_nMaxHp = -1;
        m_nModelId = -1;
        m_nWeaponId = -1;
        m_nCombat = -1;
        m_bOnline = true;
        m_bInTeamShip = false;
        AvatarColorInfo = null;
        m_bAcceptGoToCopyScene = false;
        m_KneadfaceFinalData = null;
        m_HairId = -1;
        m_Sex = -1;
        m_ClothId = -1;
        QQDaWanKaInfo = null; 
    }
    /// <summary>
    /// If this runs on a unit that is already filled, the conditional fields keep their earlier
    /// values whenever the message leaves them unspecified.
    /// </summary>
    public void InitInfo( TeamMemberInfo vInfo )
    {
        m_lCharGuid = vInfo.UserGuid;
        m_nLevel = vInfo.Level;
        m_nMenPai = vInfo.MenPai;
        m_strName = vInfo.UserName;
        m_nViplvl = vInfo.VipLvl;
        m_nRealm = vInfo.Realm;
        m_nCombat = vInfo.CombatPower;
        m_nSceneClassId = vInfo.SceneClassId;
        m_nSceneInstId = vInfo.SceneInstId;
        if( vInfo.ModelIdSpecified )
        {
            m_nModelId = vInfo.ModelId;
        }
        if( vInfo.WeaponIdSpecified )
        {
            m_nWeaponId = vInfo.WeaponId;
        }
        if( vInfo.OnLineSpecified )
        {
            m_bOnline = vInfo.OnLine;
        }
        if( vInfo.AvatarColorChange )
        {
            AvatarColorInfo = vInfo.AvatarColorInfo;
        }
        // Both CharGuid and UserGuidId take the same UserGuid value.
        m_nUserGuidId = vInfo.UserGuid;
        m_nStarCount = vInfo.StarCount;
        m_nWingId = vInfo.WingId;
        m_KneadfaceFinalData = vInfo.KneadFaceFinalData;
        m_HairId = vInfo.HairId;
        // Whatever value it held before, each InitInfo call resets this flag to false.
        m_bAcceptGoToCopyScene = false;
        m_Sex = vInfo.Sex;
        m_IsRobot = vInfo.IsRobot;
        if (vInfo.IsRobot)
        {
            // For robots the guid is cast to int and used as the robot table id. A long above the
            // int range keeps only its low 32 bits.
            var robotBase = DataInstance<Tab_RobotBase>.Instance.GetDataById((int)vInfo.UserGuid);
            if (robotBase == null)
            {
                LogModule.ErrorLog("robotBase is Null:" + (int)vInfo.UserGuid);
                // Returning here, or at the attr check below, skips the QQData assignment at the
                // end of the method. The fields already copied from vInfo stay in place.
                return;
            }

            m_nMenPai = robotBase.MenPai;
            m_HairId = robotBase.HairModelID;
            m_nWeaponId = robotBase.WeaponModelID;
            m_OtherFaceId = robotBase.FaceId;
            m_nRealm = robotBase.Realm;
            // Robots get a new empty knead-face object instead of the one copied from vInfo.
            m_KneadfaceFinalData = new SMDKneadFaceFinalData();
            Tab_RoleBaseAttr attr = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(robotBase.RoleId);
            if (attr == null)
            {
                LogModule.ErrorLog("attr is Null:" + robotBase.RoleId);
                return;
            }
            m_nModelId = attr.CharModelID;
            // The table sex is shifted by one, so an attr.Sex of 0 is stored as 1.
            m_Sex = attr.Sex + 1;

        }
        QQDaWanKaInfo = vInfo.QQData;
    }
    
}
