using UnityEngine;

/// <summary>
/// Where and how the main player enters the next scene, kept from GC_ENTER_SCENE until the scene
/// has loaded and the player object is made.
/// </summary>
public class PlayerEnterSceneCache
{
    public Vector3 EnterScenePos = Vector3.zero;
    public int EnterSceneServerID = -1;
    public int EnterSceneSceneID = -1;
    public int EnterSceneRoleBaseID = -1;
    // The role's GUID, from the main player's GC_CREATE_PLAYER.
    public long EnterSceneGuid = -1;
    public bool IsFlying = false;
    public int m_PkModelId = 0;

    public int PkModelId
    {
        get { return m_PkModelId; }
        set { m_PkModelId = value; }
    }
}
