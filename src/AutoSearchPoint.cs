/// <summary>
/// A destination of the auto path: a scene (and, for scenes with several instances, which one;
/// -1 for any), a point on its ground (x, z), and how the scene is to be changed on the way
/// (DataConstDefine.ESceneChangeType).
/// </summary>
public class AutoSearchPoint
{
    public int SceneId;
    public float PosX;
    public float PosZ;
    public int SceneInstId = -1;
    public int ChangeSenceType = (int)DataConstDefine.ESceneChangeType.ENormal;

    public AutoSearchPoint(int nSceneId, float fPosX, float fPosZ, int nSceneInstId = -1)
    {
        SceneId = nSceneId;
        PosX = fPosX;
        PosZ = fPosZ;
        SceneInstId = nSceneInstId;
    }
}
