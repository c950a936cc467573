using System.Collections.Generic;
using Games.GlobeDefine;
using Shark;

/// <summary>
/// Puts a character model together from its parts: body, hair and face (the kneaded face data)
/// and dyes them with the avatar colours. It is told whose model it is (ObjType) and the parts
/// to use for a model that is not the main player's own (the "Other" fields); Init applies them
/// and registers the model with the GameManager, which drops it once its object is gone.
/// </summary>
public class CombineSmrMgr : ComponentBase
{
    public GameDefine_Globe.OBJ_TYPE ObjType = GameDefine_Globe.OBJ_TYPE.OBJ_OTHER_PLAYER;

    public int m_OtherBody = -1;
    public int m_OtherHairId = -1;
    public int m_OtherFaceId = -1;
    public SMDKneadFaceFinalData m_OtherPlayerKneadFaceData;
    /// <summary>Dye colours of the parts; null for undyed.</summary>
    public List<AvatarColorInfo> m_OtherAvatarColorInfos;

    /// <summary>The face prefab chosen, from the kneaded face data when there is one.</summary>
    public int FaceId { get; private set; }

    public bool IsMainPlayer { get; private set; }

    public void InitFace()
    {
        FaceId = m_OtherPlayerKneadFaceData != null ? m_OtherPlayerKneadFaceData.FacePrefabId : m_OtherFaceId;
    }

    /// <summary>Applies the dye colours to the hair and registers the model.</summary>
    public void Init(bool bIsMainPlayer)
    {
        IsMainPlayer = bIsMainPlayer;
        if (gameObject != null && m_OtherAvatarColorInfos != null)
        {
            FittingTool.ChangePlayerHairModelColor(gameObject, m_OtherHairId, m_OtherAvatarColorInfos);
        }
        GameManager.gameManager.AddCombineSmrMgrList(this);
    }
}
