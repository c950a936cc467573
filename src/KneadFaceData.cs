/*
 * Holds the state of the face-editing screen for one player: the chosen menpai, the selected
 * option for each face part and, for that menpai and sex, how many options each part offers.
 * Setting CurCreatePlayerId or calling SetDefaultLimitCount fixes the menpai and recounts matching
 * rows in the knead-face tables, and GetCount reads those counts back by part type and index. Part
 * setters take an option number and store a table id offset by menpai and player sex, while the
 * matching Value getters subtract the same offset, so menpai and sex must be settled before either
 * is used.
 */
using System.Collections.Generic;
using UnityEngine;
using Shark;

/// <summary>
/// 捏脸Data
/// </summary>
public class KneadFaceData
{
    //门派id
    private int m_MenPai = -1;
    /// <summary>
    /// 门派
    /// </summary>
    public int MenPai
    {
        get { return m_MenPai; }
    }
    //创建的玩家Id
    private int m_CurCreatePlayerId = -1;
    //按门派 性别筛选数据
    public void SetDefaultLimitCount()
    {
        m_MenPai = GameManager.Instance.PlayerDataPool.AttrData.MenPai;
        if (m_MenPai > -1)
        {
            m_KneadFacePrefabCount = 0;
            m_KneadFaceHairCount = 0;
            m_KneadFacePupilColorCount = 0;
            m_KneadFaceBrowCount = 0;
            m_KneadFaceLipCount = 0;
            m_KneadFaceEyeCount = 0;
            m_KneadFaceTattoCount = 0;
            // The clothing table feeds two counts: a row adds to the hair count when HairModelId
            // is above -1 and to the pupil-color count when PupilColor is above -1, so one row may
            // add to both or to neither.
            List<Tab_KneadFaceOClothing> allClothing = DataInstance<Tab_KneadFaceOClothing>.Instance.ListData;
            for (int i = 0; i < allClothing.Count; i++)
            {
                if (allClothing[i].MenPai == m_MenPai && allClothing[i].Sex == GameManager.Instance.PlayerDataPool.AttrData.Sex)
                {
                    if (allClothing[i].HairModelId > -1)
                    {
                        m_KneadFaceHairCount += 1;
                    }
                    if (allClothing[i].PupilColor > -1)
                    {
                        m_KneadFacePupilColorCount += 1;
                    }
                }
            }
            // The eyebrow, prefab, tattoo, eye and lip tables each add one per matching row, with
            // no further field test.
            List<Tab_KneadFaceOfEyeBrow> allEyeBrow = DataInstance<Tab_KneadFaceOfEyeBrow>.Instance.ListData;
            for (int i = 0; i < allEyeBrow.Count; i++)
            {
                if (allEyeBrow[i].MenPai == m_MenPai && allEyeBrow[i].Sex == GameManager.Instance.PlayerDataPool.AttrData.Sex)
                {
                    m_KneadFaceBrowCount += 1;
                }
            }
            List<Tab_KneadFaceOfPrefab> allPrefab = DataInstance<Tab_KneadFaceOfPrefab>.Instance.ListData;
            for (int i = 0; i < allPrefab.Count; i++)
            {
                if (allPrefab[i].MenPai == m_MenPai && allPrefab[i].Sex == GameManager.Instance.PlayerDataPool.AttrData.Sex)
                {
                    m_KneadFacePrefabCount += 1;
                }
            }
            List<Tab_KneadFaceOfTatto> allTatto = DataInstance<Tab_KneadFaceOfTatto>.Instance.ListData;
            for (int i = 0; i < allTatto.Count; i++)
            {
                if (allTatto[i].MenPai == m_MenPai && allTatto[i].Sex == GameManager.Instance.PlayerDataPool.AttrData.Sex)
                {
                    m_KneadFaceTattoCount += 1;
                }
            }
            List<Tab_KneadFaceOfEye> allEye = DataInstance<Tab_KneadFaceOfEye>.Instance.ListData;
            for (int i = 0; i < allEye.Count; i++)
            {
                if (allEye[i].MenPai == m_MenPai && allEye[i].Sex == GameManager.Instance.PlayerDataPool.AttrData.Sex)
                {
                    m_KneadFaceEyeCount += 1;
                }
            }
            List<Tab_KneadFaceOfLip> allLip = DataInstance<Tab_KneadFaceOfLip>.Instance.ListData;
            for (int i = 0; i < allLip.Count; i++)
            {
                if (allLip[i].MenPai == m_MenPai && allLip[i].Sex == GameManager.Instance.PlayerDataPool.AttrData.Sex)
                {
                    m_KneadFaceLipCount += 1;
                }
            }
        }
    }


    /// <summary>
    /// 设置当前创建的玩家ID
    /// </summary>
    public int CurCreatePlayerId
    {
        get { return m_CurCreatePlayerId; }
        // Stores the id first, then looks up the create-player row; if no row exists the id is
        // kept but sex, menpai and counts stay as they were.
        set
        {
            m_CurCreatePlayerId = value;
            Tab_CreatePlayer tempCreatePlayerTable = DataInstance<Tab_CreatePlayer>.Instance.GetDataById(m_CurCreatePlayerId);
            if (tempCreatePlayerTable != null)
            {
                // Sex is written to the player data before counting, because the loops below
                // compare rows against the player's sex rather than a local copy.
                GameManager.gameManager.PlayerDataPool.AttrData.Sex = tempCreatePlayerTable.Sex;
                m_MenPai = tempCreatePlayerTable.MenPai;
                // Same recount as SetDefaultLimitCount, but with the menpai taken from the
                // create-player row instead of the player's attributes.
                m_KneadFacePrefabCount = 0;
                m_KneadFaceHairCount = 0;
                m_KneadFacePupilColorCount = 0;
                m_KneadFaceBrowCount = 0;
                m_KneadFaceLipCount = 0;
                m_KneadFaceEyeCount = 0;
                m_KneadFaceTattoCount = 0;
                List<Tab_KneadFaceOClothing> allClothing = DataInstance<Tab_KneadFaceOClothing>.Instance.ListData;
                for (int i = 0; i < allClothing.Count; i++)
                {
                    if (allClothing[i].MenPai == m_MenPai && allClothing[i].Sex == GameManager.Instance.PlayerDataPool.AttrData.Sex)
                    {
                        if (allClothing[i].HairModelId > -1)
                        {
                            m_KneadFaceHairCount += 1;
                        }
                        if (allClothing[i].PupilColor > -1)
                        {
                            m_KneadFacePupilColorCount += 1;
                        }
                    }
                }
                List<Tab_KneadFaceOfEyeBrow> allEyeBrow = DataInstance<Tab_KneadFaceOfEyeBrow>.Instance.ListData;
                for (int i = 0; i < allEyeBrow.Count; i++)
                {
                    if (allEyeBrow[i].MenPai == m_MenPai && allEyeBrow[i].Sex == GameManager.Instance.PlayerDataPool.AttrData.Sex)
                    {
                        m_KneadFaceBrowCount += 1;
                    }
                }
                List<Tab_KneadFaceOfPrefab> allPrefab = DataInstance<Tab_KneadFaceOfPrefab>.Instance.ListData;
                for (int i = 0; i < allPrefab.Count; i++)
                {
                    if (allPrefab[i].MenPai == m_MenPai && allPrefab[i].Sex == GameManager.Instance.PlayerDataPool.AttrData.Sex)
                    {
                        m_KneadFacePrefabCount += 1;
                    }
                }
                List<Tab_KneadFaceOfTatto> allTatto = DataInstance<Tab_KneadFaceOfTatto>.Instance.ListData;
                for (int i = 0; i < allTatto.Count; i++)
                {
                    if (allTatto[i].MenPai == m_MenPai && allTatto[i].Sex == GameManager.Instance.PlayerDataPool.AttrData.Sex)
                    {
                        m_KneadFaceTattoCount += 1;
                    }
                }
                List<Tab_KneadFaceOfEye> allEye = DataInstance<Tab_KneadFaceOfEye>.Instance.ListData;
                for (int i = 0; i < allEye.Count; i++)
                {
                    if (allEye[i].MenPai == m_MenPai && allEye[i].Sex == GameManager.Instance.PlayerDataPool.AttrData.Sex)
                    {
                        m_KneadFaceEyeCount += 1;
                    }
                }
                List<Tab_KneadFaceOfLip> allLip = DataInstance<Tab_KneadFaceOfLip>.Instance.ListData;
                for (int i = 0; i < allLip.Count; i++)
                {
                    if (allLip[i].MenPai == m_MenPai && allLip[i].Sex == GameManager.Instance.PlayerDataPool.AttrData.Sex)
                    {
                        m_KneadFaceLipCount += 1;
                    }
                }
            }
        }
    }
    /// <summary>
    /// Holds a full table id, -1 until set.
    /// </summary>
    private int m_LipId = -1;
    public int LipId
    {
        get
        {
            return m_LipId;
        }
        // Turns an option number into a table id: menpai*100 plus (sex-1)*100 plus the option. For
        // menpai 2, sex 2 and option 3 this gives 200 + 100 + 3 = 303. The offset uses menpai and
        // sex as they are at the moment of the call.
        set
        {
            m_LipId = m_MenPai * 100 + ((GameManager.gameManager.PlayerDataPool.AttrData.Sex - 1) * 100) + value;
        }
    }

    public int LipValue
    {
        get
        {
            // Recovers the option number by subtracting the offset built from the current menpai
            // and sex, so it matches the stored option only while both are unchanged since LipId
            // was set; an unset id of -1 with menpai 2 and sex 1 reads as -1 - 200 = -201.
            return m_LipId - (m_MenPai * 100 + ((GameManager.gameManager.PlayerDataPool.AttrData.Sex - 1) * 100));
        }
    }

    /// <summary>
    /// Hair, eyebrow, tattoo, pupil color and eye below follow the same id encoding and Value
    /// decoding as lip.
    /// </summary>
    private int m_HairId = -1;
    public int HairId
    {
        get
        {
            return m_HairId;
        }
        set
        {
            m_HairId = m_MenPai * 100 + ((GameManager.gameManager.PlayerDataPool.AttrData.Sex - 1) * 100) + value;
        }
    }

    public int HairValue
    {
        get
        {
            return m_HairId - (m_MenPai * 100 + ((GameManager.gameManager.PlayerDataPool.AttrData.Sex - 1) * 100));
        }
    }

    private int m_EyeBrowId = -1;
    public int EyeBrowId
    {
        get
        {
            return m_EyeBrowId;
        }
        set
        {
            m_EyeBrowId = m_MenPai * 100 + ((GameManager.gameManager.PlayerDataPool.AttrData.Sex - 1) * 100) + value;
        }
    }
    public int EyeBrowValue
    {
        get
        {
            return m_EyeBrowId - (m_MenPai * 100 + ((GameManager.gameManager.PlayerDataPool.AttrData.Sex - 1) * 100));
        }
    }
    private int m_TattoId = -1;
    public int TattoId
    {
        get
        {
            return m_TattoId;
        }
        set
        {
            m_TattoId = m_MenPai * 100 + ((GameManager.gameManager.PlayerDataPool.AttrData.Sex - 1) * 100) + value;
        }
    }

    public int TattoValue
    {
        get
        {
            return m_TattoId - (m_MenPai * 100 + ((GameManager.gameManager.PlayerDataPool.AttrData.Sex - 1) * 100));
        }
    }

    /// <summary>
    /// Like the others this holds a table id, not the option number; PupilColorValue gives the
    /// option.
    /// </summary>
    private int m_PupilColor = -1;
    public int PupilColor
    {
        get
        {
            return m_PupilColor;
        }
        set
        {
            m_PupilColor = m_MenPai * 100 + ((GameManager.gameManager.PlayerDataPool.AttrData.Sex - 1) * 100) + value;
        }
    }
    public int PupilColorValue
    {
        get
        {
            return m_PupilColor - (m_MenPai * 100 + ((GameManager.gameManager.PlayerDataPool.AttrData.Sex - 1) * 100));
        }
    }

    private int m_EyeId = -1;
    public int EyeId
    {
        get
        {
            return m_EyeId;
        }
        set
        {
            m_EyeId = m_MenPai * 100 + ((GameManager.gameManager.PlayerDataPool.AttrData.Sex - 1) * 100) + value;
        }
    }

    public int EyeValue
    {
        get
        {
            return m_EyeId - (m_MenPai * 100 + ((GameManager.gameManager.PlayerDataPool.AttrData.Sex - 1) * 100));
        }
    }

    /// <summary>
    /// Unlike the other parts, the raw option is kept in m_PrefabValue and the table id is derived
    /// once, at set time, into m_FacePrefabId.
    /// </summary>
    private int m_PrefabValue;
    private int m_FacePrefabId;
    public int PrefabValue
    {
        get
        {
            return m_PrefabValue;
        }
        set
        {
            // PrefabValue therefore reads back exactly what was set, while GetPrefabTabId keeps
            // the offset of the menpai and sex current at that moment; before any set both fields
            // are 0.
            m_PrefabValue = value;
            m_FacePrefabId = m_PrefabValue + (m_MenPai * 100 + ((GameManager.gameManager.PlayerDataPool.AttrData.Sex - 1) * 100));
        }
    }

    public int GetPrefabTabId()
    {
        return m_FacePrefabId;
    }

    private Mesh m_Mesh = null;


    public Mesh Mesh
    {
        get { return m_Mesh; }
    }

    public SMDKneadFaceFinalData m_KneadfaceFinalData;
    public List<int> m_FaceValue;
    /// <summary>
    /// 捏脸数据
    /// </summary>
    /// <value>The knead face mesh list.</value>
    public List<CharListUnit> KneadFaceMeshList
    {
        set {
            // Write-only: replaces the stored list with each unit's KneadFaceFinalData in the
            // given order, so ChangeRoleFaceMesh indexes match the units' positions.
            m_KneadFaceMeshList.Clear();
            for (int i = 0; i < value.Count; i++)
            {
                m_KneadFaceMeshList.Add(value[i].KneadFaceFinalData);
            }
        }
    }
    //显示捏脸模型
    public bool m_ShowKneadFaceModel = false;
    //是否显示登录模型
    public bool m_LoginScene = true;
    //是否是打开的捏脸界面
    public bool m_IsKneadFace = false;
    //数据
    private List<SMDKneadFaceFinalData> m_KneadFaceMeshList = new List<SMDKneadFaceFinalData>();
    //预制体个数
    private int m_KneadFacePrefabCount = 0;

    /// <summary>
    /// 头发个数
    /// </summary>
    private int m_KneadFaceHairCount = 0;

    /// <summary>
    /// 瞳色个数
    /// </summary>
    private int m_KneadFacePupilColorCount = 0;
    /// <summary>
    /// 眉毛个数
    /// </summary>
    private int m_KneadFaceBrowCount = 0;
    /// <summary>
    /// 唇部个数
    /// </summary>
    private int m_KneadFaceLipCount = 0;
    /// <summary>
    /// 眼睛个数
    /// </summary>
    private int m_KneadFaceEyeCount = 0;
    /// <summary>
    /// 纹身个数
    /// </summary>
    private int m_KneadFaceTattoCount = 0;

    /// <summary>
    /// 获取捏脸模型可调整的个数
    /// </summary>
    public int GetCount(KneadFaceDataType type, int index)
    {
        // Prefab and Hair have a count only at index 0; MakeUp indexes 0 to 4 map to pupil color,
        // eye, eyebrow, lip and tattoo. Any other type or index gives 0, as do all counts before a
        // recount has run.
        if (type == KneadFaceDataType.Prefab && index == 0) //读表里的预制体
        {
            return m_KneadFacePrefabCount;
        }
        else if (type == KneadFaceDataType.Hair && index == 0)    //头发预制体
        {
            return m_KneadFaceHairCount;
        }
        else if (type == KneadFaceDataType.MakeUp)    //化妆
        {
            if (index == 0)
            {
                return m_KneadFacePupilColorCount;
            }
            else if (index == 1)
            {
                return m_KneadFaceEyeCount;
            }
            else if (index == 2)
            {
                return m_KneadFaceBrowCount;
            }
            else if (index == 3)
            {
                return m_KneadFaceLipCount;
            }
            else if (index == 4)
            {
                return m_KneadFaceTattoCount;
            }
        }
        return 0;
    }

    /// <summary>
    /// Returns every id to -1 and every count to 0; the menpai stays -1 until CurCreatePlayerId or
    /// SetDefaultLimitCount sets it.
    /// </summary>
    public KneadFaceData()
    {
        m_ShowKneadFaceModel = false;
        m_LoginScene = true;
        m_IsKneadFace = false;
        m_KneadFaceMeshList = new List<SMDKneadFaceFinalData>();
        m_FaceValue = new List<int>();
        m_KneadFacePrefabCount = 0;
        m_KneadFaceHairCount = 0;
        m_KneadFacePupilColorCount = 0;
        m_KneadFaceBrowCount = 0;
        m_KneadFaceLipCount = 0;
        m_KneadFaceEyeCount = 0;
        m_KneadFaceTattoCount = 0;
        m_MenPai = -1;
        m_CurCreatePlayerId = -1;
        m_LipId = -1;
        m_HairId = -1;
        m_EyeBrowId = -1;
        m_TattoId = -1;
        m_PupilColor = -1;
        m_EyeId = -1;
        m_Mesh = null;
    }

    public void CreateMainPlayer(SMDKneadFaceFinalData finalData)
    {
    }

    //切换捏脸数据
    public void ChangeMeshData(SMDKneadFaceFinalData finalData)
    {
    }

    /// <summary>
    /// 切换预制体
    /// </summary>
    /// <param name="index"></param>
    public void ChangeRoleFaceMesh(int index)
    {
        // Indexes outside the stored list are ignored rather than thrown on; a valid index passes
        // that entry to ChangeMeshData.
        if (index < m_KneadFaceMeshList.Count && index >= 0)
        {
            ChangeMeshData(m_KneadFaceMeshList[index]);
        }
    }
}
