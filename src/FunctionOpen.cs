/*
 * Toggles inspector-assigned UI objects by the player's per-function open bits. For each object it
 * finds a function ID, looks up the Tab_FunctionBase row, and reads the bit at that row's ID in
 * PlayerDataPool.FunctionOpen. Lock objects are shown while a function is closed and hidden once
 * it opens, and hide objects do the reverse. LockBtnOnClick shows the locked tip for a lock
 * object. Awake checks once, so CheckFunctionOpen must be called again to reflect later changes.
 */
using System.Collections.Generic;
using UnityEngine;
using Shark;

/// <summary>
/// 游戏功能开启系统
/// </summary>
public class FunctionOpen : ComponentBase
{
    // Bits of PlayerData.FunctionOpen for the four ShenShi categories, after EFunctionOpenType's.
    public const int Open_ShenShi_Attack = 13;
    public const int Open_ShenShi_Defence = 14;
    public const int Open_ShenShi_Universal = 15;
    public const int Open_ShenShi_Standby = 16;

    /// <summary>
    /// A lock object's name must carry the function ID after its first underscore, so "Lock_12"
    /// maps to 12; a hide object carries the ID in a child named FunctionId with a UILabel.
    /// </summary>
    public List<GameObject> m_LockObjList;
    public List<GameObject> m_HideObjList;

	public override void Awake()
	{
		CheckFunctionOpen();
	}

	public override void OnDestroy()
	{
		m_LockObjList = null;
        m_HideObjList = null;
	}

	/// <summary>
	/// 当开启list里对象时调用这个函数
	/// </summary>
	public void CheckFunctionOpen()
	{
        CheckFunctionOpen_Lock();
        CheckFunctionOpen_Hide();
	}

    private void CheckFunctionOpen_Hide()
    {
        if (null != m_HideObjList && m_HideObjList.Count > 0)
        {
            byte[] functionArray = GameManager.gameManager.PlayerDataPool.FunctionOpen;

            for (int i = 0; i < m_HideObjList.Count; i++)
            {
                GameObject vObj = m_HideObjList[i];
                // Null entries are skipped, but a missing table row below ends the whole pass and
                // leaves later entries unchanged.
                if (vObj == null) continue;

                // Convert.ToInt32 throws FormatException if the label text is not a whole number.
                string functionId = vObj.transform.Find("FunctionId").GetComponent<UILabel>().text;
                int id = System.Convert.ToInt32(functionId);
                Tab_FunctionBase table_functionBase = DataInstance<Tab_FunctionBase>.Instance.GetDataById(id);
                if (null == table_functionBase)
                {
                    LogModule.ErrorLog("表 FunctionBase ID 為 "
                        + id + "的數據不存在");
                    return;
                }

                bool isOpen = BitOperator.GetBitFlag(functionArray, table_functionBase.ID);

                // SetActive is called only when the state actually changes.
                if (false == isOpen)
                {
                    if (vObj.activeSelf)
                    {
                        vObj.SetActive(false);
                    }
                }
                else
                {
                    if (!vObj.activeSelf)
                    {
                        vObj.SetActive(true);
                    }
                }
            } 
        }
    }

    private void CheckFunctionOpen_Lock()
    {
        if (null != m_LockObjList && m_LockObjList.Count > 0)
        {
            byte[] functionArray = GameManager.gameManager.PlayerDataPool.FunctionOpen;
            for (int i = 0; i < m_LockObjList.Count; i++)
            {
                GameObject vObj = m_LockObjList[i];
                string[] objName = vObj.name.Split('_');

                // Takes only the second segment, so "Lock_12_a" still yields 12.
                int id = System.Convert.ToInt32(objName[1]);
                Tab_FunctionBase table_functionBase = DataInstance<Tab_FunctionBase>.Instance.GetDataById(id);
                if (null == table_functionBase)
                {
                    LogModule.ErrorLog("表 FunctionBase ID 為 "
                        + id + "的數據不存在");
                    return;
                }

                bool isOpen = BitOperator.GetBitFlag(functionArray, table_functionBase.ID);

                // Inverted from the hide list: a closed function keeps the lock overlay visible.
                if (false == isOpen)
                {
                    if (!vObj.activeSelf)
                    {
                        vObj.SetActive(true);
                    }
                }
                else
                {
                    if (vObj.activeSelf)
                    {
                        vObj.SetActive(false);
                    }
                }
            }   
        }
        
    }

	/// <summary>
	/// 未开启时点击
	/// </summary>
	/// <param name="vObj"></param>
	public void LockBtnOnClick(GameObject vObj)
	{
		// Uses the same underscore naming as the lock list, so the clicked object must be named
		// that way.
		string[] objName = vObj.name.Split('_');

		int id = System.Convert.ToInt32(objName[1]);
		Tab_FunctionBase table_functionBase = DataInstance<Tab_FunctionBase>.Instance.GetDataById(id);
		if (null == table_functionBase)
		{
			LogModule.ErrorLog("表 FunctionBase ID 為 "
				+ id + "的數據不存在");
		}else MessageTipManager.ShowTips(table_functionBase.LockedTipsID);
	}

}
