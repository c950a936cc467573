using UnityEngine;

/// <summary>
/// A destination of the auto path: a scene (and, for scenes with several instances, which one;
/// -1 for any), a point on its ground (x, z), and how the scene is to be changed on the way
/// (DataConstDefine.ESceneChangeType, with ChangeBindId the instance to change into, e.g. the
/// guild's scene). A point set up for a monster search also names the monster to look for there.
/// </summary>
public class AutoSearchPoint
{
    public int SceneID;
    public float PosX;
    public float PosZ;
    public int InstId = -1;
    public int ChangeSenceType = (int)DataConstDefine.ESceneChangeType.ENormal;
    public int ChangeBindId = -1;
    /// <summary>Role id of the monster searched for at the point; -1 for none.</summary>
    public int MonsterDataId = -1;

    public AutoSearchPoint(int nSceneId, float fPosX, float fPosZ, int nInstId = -1)
    {
        SceneID = nSceneId;
        PosX = fPosX;
        PosZ = fPosZ;
        InstId = nInstId;
    }

    /// <summary>The point on the ground plane (height 0).</summary>
    public Vector3 Position
    {
        get { return new Vector3(PosX, 0f, PosZ); }
    }

    /// <summary>Makes the point a monster search: the monster to fight once there.</summary>
    public void InitMonsterSearch(int nMonsterDataId)
    {
        MonsterDataId = nMonsterDataId;
    }
}
