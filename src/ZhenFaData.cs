/*
 * Keeps the player's SMDZhenFa entries and the currently selected value. InitData replaces both.
 * The other methods find entries by a linear scan on Id and read or change only the first match.
 * The selection is a single integer: CurSelectZhenFaId exposes its hundreds-and-above part and
 * CurSelectZhenFaLevel its last two digits.
 */
using System.Collections.Generic;
using UnityEngine;
using Shark;

/// <summary>
/// 猎魂阵、奋战符数据
/// </summary>
public class ZhenFaData
{
    /// <summary>
    /// 猎魂阵、奋战符
    /// </summary>
    private List<SMDZhenFa> m_ZhenFaList = new List<SMDZhenFa>();

    /// <summary>
    /// 阵法列表
    /// </summary>
    public List<SMDZhenFa> ZhenFaList
    {
        get { return m_ZhenFaList; }
    }

    /// <summary>
    /// 当前选中阵法信息
    /// </summary>
    private int m_CurSelectZhenFa = -1;

    /// <summary>
    /// 当前选中的阵法id
    /// </summary>
    /// <returns></returns>
    public int CurSelectZhenFaId
    {
        // Integer division drops the last two digits: 1203 gives 1200. The initial -1 gives 0,
        // because C# truncates -1 / 100 to 0.
        get { return m_CurSelectZhenFa / 100 * 100; }
    }
    /// <summary>
    /// 当前选中的阵法等级
    /// </summary>
    /// <returns></returns>
    public int CurSelectZhenFaLevel
    {
        // 1203 gives level 3. The initial -1 gives -1, since C# keeps the sign of the dividend.
        get { return m_CurSelectZhenFa % 100; }
    }
    /// <summary>
    /// 初始化阵法
    /// </summary>
    /// <param name="lstData"></param>
    /// <param name="nSelectId"></param>
    public void InitData(List<SMDZhenFa> lstData,int nSelectId)
    {
        // Copies the references into the existing list, so a list obtained earlier from ZhenFaList
        // sees the new contents.
        m_ZhenFaList.Clear();
        m_ZhenFaList.AddRange(lstData);
        m_CurSelectZhenFa = nSelectId;
    }

    public void ChangeZhenFa(int nId)
    {
        // nId is stored as given, so it must be the combined value that the two getters split.
        m_CurSelectZhenFa = nId;
    }

    /// <summary>
    /// 学习新阵法
    /// </summary>
    /// <param name="nId"></param>
    public void LearnNewZhenFa(int nId)
    {
        // A new entry is appended at level 1 and exp 0, without checking for an existing Id.
        // Lookups stop at the first match, so a later entry with the same Id would not be read.
        SMDZhenFa pData = new SMDZhenFa();
        pData.Id = nId;
        pData.Level = 1;
        pData.Exp = 0;
        m_ZhenFaList.Add(pData);
    }

    /// <summary>
    /// 领悟阵法
    /// </summary>
    /// <param name="nZhenFa"></param>
    public void ImproveZhenFa(SMDZhenFa nZhenFa)
    {
        // Copies Level and Exp into the first stored entry with that Id. An unknown Id is ignored.
        for (int i = 0; i < m_ZhenFaList.Count; i++)
        {
            if (m_ZhenFaList[i].Id == nZhenFa.Id)
            {
                m_ZhenFaList[i].Level = nZhenFa.Level;
                m_ZhenFaList[i].Exp = nZhenFa.Exp;
                return;
            }
        }
    }

    /// <summary>
    /// 设置阵法等级
    /// </summary>
    /// <param name="nId"></param>
    /// <param name="nLevel"></param>
    public void SetLevel(int nId, int nLevel)
    {
        // Like SetExp, an Id not in the list changes nothing.
        for (int i = 0; i < m_ZhenFaList.Count; i++)
        {
            if (m_ZhenFaList[i].Id == nId)
            {
                m_ZhenFaList[i].Level = nLevel;
                return;
            }
        }
    }

    /// <summary>
    /// 取得阵法等级
    /// </summary>
    /// <param name="nId"></param>
    /// <returns></returns>
    public int GetLevel(int nId)
    {
        for (int i = 0; i < m_ZhenFaList.Count; i++)
        {
            if (m_ZhenFaList[i].Id == nId)
            {
                return m_ZhenFaList[i].Level;
            }
        }
        // An absent Id reads as level 0, just as GetExp reads it as exp 0.
        return 0;
    }

    /// <summary>
    /// 设置阵法经验
    /// </summary>
    /// <param name="nId"></param>
    /// <param name="nExp"></param>
    public void SetExp(int nId, int nExp)
    {
        for (int i = 0; i < m_ZhenFaList.Count; i++)
        {
            if (m_ZhenFaList[i].Id == nId)
            {
                m_ZhenFaList[i].Exp = nExp;
                return;
            }
        }
    }

    /// <summary>
    /// 取得阵法经验
    /// </summary>
    /// <param name="nId"></param>
    /// <returns></returns>
    public int GetExp(int nId)
    {
        for (int i = 0; i < m_ZhenFaList.Count; i++)
        {
            if (m_ZhenFaList[i].Id == nId)
            {
                return m_ZhenFaList[i].Exp;
            }
        }
        return 0;
    }

    /// <summary>
    /// 是否阵法已经激活
    /// </summary>
    /// <param name="nId"></param>
    /// <returns></returns>
    public bool Active(int nId)
    {
        // True when any entry with this Id exists; its level is not examined.
        for (int i = 0; i < m_ZhenFaList.Count; i++)
        {
            if (m_ZhenFaList[i].Id == nId)
            {
                return true;
            }
        }
        return false;
    }
}
