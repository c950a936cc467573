/*
 * Holds marriage data that other code reads and writes, and turns server prompts into dialogs.
 * RequestMarryConfirm records the proposal in PlayerDataPool and opens the JieHunBanFa panel.
 * RequestDivorce and BaiTang open OK/Cancel boxes whose callbacks send the player's answer back as
 * CG_RequestDivorce_Ret or CG_BaiTang_Ret. GetParnetMenPai gives the partner's school rounded down
 * to a multiple of 10, which DiJieYinYuan uses for portrait names.
 */
using Games;
using Games.LogicObj;
using Games.GlobeDefine;
using Shark;
using System.Collections.Generic;
public class MarryManager
{
    /// <summary>
    /// These fields are only read and written through the properties below; nothing in this class
    /// uses them itself.
    /// </summary>
    private int m_nStarCount;
    private int m_nModelId;//模型ID
    private int m_nWeaponId;//武器ID
    private int m_nWingId;//翅膀ID
    private List<AvatarColorInfo> m_AvatarColorInfos = null;

    public int StarCount
    {
        get { return m_nStarCount; }
        set { m_nStarCount = value; }
    }

    public int ModelId
    {
        get { return m_nModelId; }
        set { m_nModelId = value; }
    }

    public int WeaponId
    {
        get { return m_nWeaponId; }
        set { m_nWeaponId = value; }
    }

    public int WingId
    {
        get { return m_nWingId; }
        set { m_nWingId = value; }
    }

    public List<AvatarColorInfo> AvatarColorInfo
    {
        get{return m_AvatarColorInfos;}
        set { m_AvatarColorInfos = value; }
    }
    /// <summary>
    /// 请求结婚
    /// </summary>
    /// <param name="OtherName">对方的名称</param>
    public void RequestMarryConfirm(string OtherName, int nMarryType)
    {
        // The other player's name, the current server time and the marriage type are kept in
        // PlayerDataPool before JieHunBanFa is shown.
        GameManager.gameManager.PlayerDataPool.MemMarryName = OtherName;
        GameManager.gameManager.PlayerDataPool.MemMarryTime = ServerTimeHelper.CurServerTime;
		GameManager.gameManager.PlayerDataPool.MemMarryType = nMarryType;
        UIManager.ShowUI(UIInfo.JieHunBanFa);

        // The MarryManager queue type is added only when it isn't in the current list yet, so
        // repeated proposals don't queue it twice.
        if(!GameManager.gameManager.FuncEventManager.IsContainsCurList((int)EventsQueueType.EventsQueueType_MarryManager))
            GameManager.gameManager.FuncEventManager.AddCacheEventQueue((int)EventsQueueType.EventsQueueType_MarryManager);
    }

    /// <summary>
    /// 请求离婚
    /// </summary>
    public void RequestDivorce()
    {
        string Dictionary = StrDictionary.GetClientDictionaryString(34521, GameManager.gameManager.PlayerDataPool.PartnerName);
        // OK agrees and Cancel refuses. The two button captions come from dictionary entries
        // 1672012 and 1672013, the same ones the BaiTang box uses.
        MessageBoxLogic.OpenOKCancelBox(Dictionary, null, AgreeDivorce, RefuseDivorce, null, null, NGUIText.Alignment.Left, -1, -1, StrDictionary.GetClientDictionaryString(1672012), StrDictionary.GetClientDictionaryString(1672013));
    }

    public void BaiTang()
    {
        string Dictionary = StrDictionary.GetClientDictionaryString(34596, GameManager.gameManager.PlayerDataPool.PartnerName);
        MessageBoxLogic.OpenOKCancelBox(Dictionary, null, AgreeBaiTang, RefuseBaiTang, null, null, NGUIText.Alignment.Left, -1, -1, StrDictionary.GetClientDictionaryString(1672012), StrDictionary.GetClientDictionaryString(1672013));
    }

    void RefuseBaiTang(object param)
    {
        CG_BaiTang_Ret tMsg = new CG_BaiTang_Ret();
        tMsg.BaiTang_Ret = false;
        NetworkSystem.Instance.SendMessage(tMsg);
    }

    void AgreeBaiTang(object param)
    {
        CG_BaiTang_Ret tMsg = new CG_BaiTang_Ret();
        tMsg.BaiTang_Ret = true;
        NetworkSystem.Instance.SendMessage(tMsg);
    }

    public void AgreeDivorce(object param)
    {
        CG_RequestDivorce_Ret tMsg = new CG_RequestDivorce_Ret();
        // Agreeing sends Ret_Type 1, and refusing sends 3 followed by a tip. No other value is
        // sent from this class.
        tMsg.Ret_Type = 1;
        NetworkSystem.Instance.SendMessage(tMsg);
    }

    public void RefuseDivorce(object param)
    {
        CG_RequestDivorce_Ret tMsg = new CG_RequestDivorce_Ret();
        tMsg.Ret_Type = 3;
        NetworkSystem.Instance.SendMessage(tMsg);

        MessageTipManager.ShowTips(34522);
    }

    public int GetParnetMenPai()
    {
        // Integer division truncates toward zero, so 37 gives 30, 30 stays 30, and 5 gives 0.
        return (GameManager.gameManager.PlayerDataPool.PartnerMenPai / 10) * 10;
    }
}
