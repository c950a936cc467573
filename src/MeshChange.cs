/*
 * Applies face customisation to the SkinnedMeshRenderer on its own GameObject each time the
 * component is enabled. Init picks the data source by m_ObjType: the main player and role-select
 * types read the global KneadFaceData, and other players read m_OtherPlayerKneadFaceData. Either
 * path may swap in a new face mesh when the vertex, normal and bone-weight counts match the
 * current one. It then sets a pupil tint and queues texture loads for the eyebrow, tattoo, lip and
 * eye. The tint and the four load callbacks all read, change and write back one shared
 * MaterialPropertyBlock, m_prop, which Init creates and so must run first.
 */
using Games.GlobeDefine;
using Shark;
using UnityEngine;

public class MeshChange : ComponentBase
{
    /// <summary>
    /// Chooses the data source in Init. For any type other than the three checked there, Init only
    /// creates m_prop.
    /// </summary>
    public GameDefine_Globe.OBJ_TYPE m_ObjType;
    /// <summary>
    /// Must be assigned before an other-player object is enabled or initialised. While it is null,
    /// the other-player path does nothing.
    /// </summary>
    public SMDKneadFaceFinalData m_OtherPlayerKneadFaceData;
    /// <summary>
    /// Scratch block shared by every writer. Each writer first fills it from the renderer, so
    /// properties set by earlier steps are kept on the renderer.
    /// </summary>
    MaterialPropertyBlock m_prop = null;
    /// <summary>
    /// The mesh this component last built for another player, kept so it can be destroyed when a
    /// newer one replaces it.
    /// </summary>
    Mesh m_OtherPlayerMesh = null;

    /// <summary>
    /// Runs Init with inScene false, so every enable rebuilds an other player's mesh and queues all
    /// the texture loads again.
    /// </summary>
    public override void OnEnable()
    {
        Init();
    }

    /// <summary>
    /// inScene matters only for other players: true skips the mesh rebuild but still applies the
    /// tint and textures.
    /// </summary>
    public void Init(bool inScene = false)
    {
        if (m_prop == null)
        {
            m_prop = new MaterialPropertyBlock();
        }
        // OBJ_MAIN_PLAYER and OBJ_SElECTROLE both use the global pool data, and OBJ_OTHER_PLAYER
        // uses the per-object data.
        if (m_ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_MAIN_PLAYER || m_ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_SElECTROLE)
        {
            ChangeFaceMesh();
        }
        else if (m_ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_OTHER_PLAYER)
        {
            ChangeOtherPlayerFaceMesh(inScene);
        }
    }

    //捏脸
    public void ChangeFaceMesh()
    {
        // If the object has no SkinnedMeshRenderer, the mesh swap is skipped.
        SkinnedMeshRenderer renderer = gameObject.GetComponent<SkinnedMeshRenderer>();
        if (renderer != null)
        {
            // The pooled mesh is used directly, not copied, so the lines below overwrite its
            // channels and the renderer then shares it.
            Mesh mesh = GameManager.gameManager.PlayerDataPool.KneadFaceData.Mesh;
            if (mesh != null)
            {
                // Only vertices, normals and bone weights come from the pooled mesh. Equal counts
                // keep the triangles, UVs, tangents and colours copied from the current mesh
                // pointing at valid vertices.
                if (renderer.sharedMesh.vertices.Length == mesh.vertices.Length &&
                    renderer.sharedMesh.normals.Length == mesh.normals.Length &&
                    renderer.sharedMesh.boneWeights.Length == mesh.boneWeights.Length)
                {
                    mesh.bindposes = renderer.sharedMesh.bindposes;
                    mesh.bounds = renderer.sharedMesh.bounds;
                    mesh.colors = renderer.sharedMesh.colors;
                    mesh.tangents = renderer.sharedMesh.tangents;
                    // Triangles are set after the vertices already exist, so every index falls
                    // inside the vertex array.
                    mesh.triangles = renderer.sharedMesh.triangles;
                    mesh.uv = renderer.sharedMesh.uv;
                    renderer.sharedMesh = mesh;
                }
            }
        }

        //瞳色
        Tab_KneadFaceOClothing tabPupilColor = DataInstance<Tab_KneadFaceOClothing>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.KneadFaceData.PupilColor);
        if (tabPupilColor != null)
        {
            // A PupilColor of 0 or less leaves the renderer's current tint unchanged.
            if (tabPupilColor.PupilColor > 0)
            {
                Color pupilColor = ConvetIntToColor(tabPupilColor.PupilColor);
                if (m_prop == null)
                {
                    // This only logs, and execution carries on.
                    LogModule.ErrorLog("m_prop == null");
                }
                // Reading the block first keeps any textures and floats the load callbacks have
                // already set.
                renderer.GetPropertyBlock(m_prop);
                m_prop.SetColor(ShaderProp.Discoloration, pupilColor);
                renderer.SetPropertyBlock(m_prop);    
            }
        }

        //眉毛
        Tab_KneadFaceOfEyeBrow tabEyeBrow = DataInstance<Tab_KneadFaceOfEyeBrow>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.KneadFaceData.EyeBrowId);
        if (tabEyeBrow != null)
        {
            // In asset-bundle mode the path gets a .png suffix; otherwise it is used as stored.
            // The renderer and the row Id passed here come back to the callback as param1 and
            // param2.
            if(GameManager.gameManager.ABManager.IsABMod)
                GameManager.gameManager.ABManager.AddLoadTask(new TextureNotUITextureLoadTask(tabEyeBrow.EyeBrowResPath + ".png", ChangeEyeBrowImplement, gameObject, renderer, tabEyeBrow.Id));
            else
                GameManager.gameManager.ABManager.AddLoadTask(new TextureNotUITextureLoadTask(tabEyeBrow.EyeBrowResPath, ChangeEyeBrowImplement, gameObject, renderer, tabEyeBrow.Id));
        }

        //纹身
        Tab_KneadFaceOfTatto tabTatto = DataInstance<Tab_KneadFaceOfTatto>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.KneadFaceData.TattoId);
        if (tabTatto != null)
        {
            if(GameManager.gameManager.ABManager.IsABMod)
                GameManager.gameManager.ABManager.AddLoadTask(new TextureNotUITextureLoadTask(tabTatto.TattoResPath + ".png", ChangeTattoImplement, gameObject, renderer, tabTatto.Id));
            else
                GameManager.gameManager.ABManager.AddLoadTask(new TextureNotUITextureLoadTask(tabTatto.TattoResPath, ChangeTattoImplement, gameObject, renderer, tabTatto.Id));
        }

        //嘴巴
        Tab_KneadFaceOfLip tabLip = DataInstance<Tab_KneadFaceOfLip>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.KneadFaceData.LipId);
        if (tabLip != null)
        {
            if(GameManager.gameManager.ABManager.IsABMod)
                GameManager.gameManager.ABManager.AddLoadTask(new TextureNotUITextureLoadTask(tabLip.LipResPath + ".png", ChangeLipImplement, gameObject, renderer, tabLip.Id));
            else
                GameManager.gameManager.ABManager.AddLoadTask(new TextureNotUITextureLoadTask(tabLip.LipResPath, ChangeLipImplement, gameObject, renderer, tabLip.Id));
        }

        //眼睛
        Tab_KneadFaceOfEye tabEye = DataInstance<Tab_KneadFaceOfEye>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.KneadFaceData.EyeId);
        if (tabEye != null)
        {
            if(GameManager.gameManager.ABManager.IsABMod)
                GameManager.gameManager.ABManager.AddLoadTask(new TextureNotUITextureLoadTask(tabEye.EyeResPath + ".png", ChangeEyeImplement, gameObject, renderer, tabEye.Id));
            else
                GameManager.gameManager.ABManager.AddLoadTask(new TextureNotUITextureLoadTask(tabEye.EyeResPath, ChangeEyeImplement, gameObject, renderer, tabEye.Id));
        }
    }

    /// <summary>
    /// Builds a fresh Mesh from the serialised vertex, normal and bone-weight lists and takes every
    /// other channel from the current mesh. It then runs the same tint and texture steps as
    /// ChangeFaceMesh, with ids read from m_OtherPlayerKneadFaceData.
    /// </summary>
    void ChangeOtherPlayerFaceMesh(bool inScene = false)
    {
        SkinnedMeshRenderer renderer = gameObject.GetComponent<SkinnedMeshRenderer>();
        if (renderer != null && m_OtherPlayerKneadFaceData != null)
        {
            //Mesh
            if(!inScene)
            {
                // Skipped when inScene is true, which keeps the mesh already on the renderer.
                // Counts must match because triangles, UVs, tangents and colours come from the
                // current mesh and must index the same vertices.
                if (renderer.sharedMesh.vertices.Length == m_OtherPlayerKneadFaceData.MeshVertices.Count &&
                renderer.sharedMesh.normals.Length == m_OtherPlayerKneadFaceData.MeshNormals.Count &&
                renderer.sharedMesh.boneWeights.Length == m_OtherPlayerKneadFaceData.MeshBoneWeights.Count)
                {
                    // The list elements are not Unity vectors, so each component is copied field
                    // by field.
                    Vector3[] newVertices = new Vector3[m_OtherPlayerKneadFaceData.MeshVertices.Count];
                    for (int i = 0; i < newVertices.Length; i++)
                    {
                        newVertices[i].x = m_OtherPlayerKneadFaceData.MeshVertices[i].x;
                        newVertices[i].y = m_OtherPlayerKneadFaceData.MeshVertices[i].y;
                        newVertices[i].z = m_OtherPlayerKneadFaceData.MeshVertices[i].z;
                    }
    
                    Vector3[] newNormals = new Vector3[m_OtherPlayerKneadFaceData.MeshNormals.Count];
                    for (int i = 0; i < newNormals.Length; i++)
                    {
                        newNormals[i].x = m_OtherPlayerKneadFaceData.MeshNormals[i].x;
                        newNormals[i].y = m_OtherPlayerKneadFaceData.MeshNormals[i].y;
                        newNormals[i].z = m_OtherPlayerKneadFaceData.MeshNormals[i].z;
                    }
    
                    // All eight BoneWeight fields are copied. The indices refer to the renderer's
                    // existing bones, so bindposes are taken from the current mesh.
                    BoneWeight[] newBoneWeights = new BoneWeight[m_OtherPlayerKneadFaceData.MeshBoneWeights.Count];
                    for (int i = 0; i < newBoneWeights.Length; i++)
                    {
                        newBoneWeights[i].weight0 = m_OtherPlayerKneadFaceData.MeshBoneWeights[i].Weight0;
                        newBoneWeights[i].weight1 = m_OtherPlayerKneadFaceData.MeshBoneWeights[i].Weight1;
                        newBoneWeights[i].weight2 = m_OtherPlayerKneadFaceData.MeshBoneWeights[i].Weight2;
                        newBoneWeights[i].weight3 = m_OtherPlayerKneadFaceData.MeshBoneWeights[i].Weight3;
                        newBoneWeights[i].boneIndex0 = m_OtherPlayerKneadFaceData.MeshBoneWeights[i].BoneIndex0;
                        newBoneWeights[i].boneIndex1 = m_OtherPlayerKneadFaceData.MeshBoneWeights[i].BoneIndex1;
                        newBoneWeights[i].boneIndex2 = m_OtherPlayerKneadFaceData.MeshBoneWeights[i].BoneIndex2;
                        newBoneWeights[i].boneIndex3 = m_OtherPlayerKneadFaceData.MeshBoneWeights[i].BoneIndex3;
                    }
    
                    // Vertices are assigned before triangles, so the triangle indices are in range
                    // when they are set.
                    Mesh mesh = new Mesh();
                    mesh.vertices = newVertices;
                    mesh.normals = newNormals;
                    mesh.boneWeights = newBoneWeights;
                    mesh.bindposes = renderer.sharedMesh.bindposes;
                    mesh.bounds = renderer.sharedMesh.bounds;
                    mesh.colors = renderer.sharedMesh.colors;
                    mesh.tangents = renderer.sharedMesh.tangents;
                    mesh.triangles = renderer.sharedMesh.triangles;
                    mesh.uv = renderer.sharedMesh.uv;
                    // The new mesh is assigned before the old one is destroyed, so the renderer
                    // never points at a destroyed mesh. Only meshes built here are destroyed: on
                    // the first call m_OtherPlayerMesh is null and the original mesh is left
                    // alone.
                    renderer.sharedMesh = mesh;
                    if (m_OtherPlayerMesh != null)
                    {
                        UnityEngine.Object.Destroy(m_OtherPlayerMesh);
                    }
                    m_OtherPlayerMesh = mesh;
                }
            }


            //瞳色
            Tab_KneadFaceOClothing tabOClothing = DataInstance<Tab_KneadFaceOClothing>.Instance.GetDataById(m_OtherPlayerKneadFaceData.PupilColor);
            if (tabOClothing != null)
            {
                if (tabOClothing.PupilColor > 0)
                {
                    Color pupilColor = ConvetIntToColor(tabOClothing.PupilColor);
                    renderer.GetPropertyBlock(m_prop);
                    m_prop.SetColor(ShaderProp.Discoloration, pupilColor);
                    renderer.SetPropertyBlock(m_prop);
                }
            }

            //眉毛
            Tab_KneadFaceOfEyeBrow tabEyeBrow = DataInstance<Tab_KneadFaceOfEyeBrow>.Instance.GetDataById(m_OtherPlayerKneadFaceData.EyeBrowId);
            if (tabEyeBrow != null)
            {
                if (GameManager.gameManager.ABManager.IsABMod)
                    GameManager.gameManager.ABManager.AddLoadTask(new TextureNotUITextureLoadTask(tabEyeBrow.EyeBrowResPath + ".png", ChangeEyeBrowImplement, gameObject, renderer, tabEyeBrow.Id));
                else
                    GameManager.gameManager.ABManager.AddLoadTask(new TextureNotUITextureLoadTask(tabEyeBrow.EyeBrowResPath, ChangeEyeBrowImplement, gameObject, renderer, tabEyeBrow.Id));

            }

            //纹身
            Tab_KneadFaceOfTatto tabTatto = DataInstance<Tab_KneadFaceOfTatto>.Instance.GetDataById(m_OtherPlayerKneadFaceData.TattoId);
            if (tabTatto != null)
            {
                if (GameManager.gameManager.ABManager.IsABMod)
                    GameManager.gameManager.ABManager.AddLoadTask(new TextureNotUITextureLoadTask(tabTatto.TattoResPath + ".png", ChangeTattoImplement, gameObject, renderer, tabTatto.Id));
                else
                    GameManager.gameManager.ABManager.AddLoadTask(new TextureNotUITextureLoadTask(tabTatto.TattoResPath, ChangeTattoImplement, gameObject, renderer, tabTatto.Id));
            }

            //嘴巴
            Tab_KneadFaceOfLip tabLip = DataInstance<Tab_KneadFaceOfLip>.Instance.GetDataById(m_OtherPlayerKneadFaceData.LipId);
            if (tabLip != null)
            {
                if (GameManager.gameManager.ABManager.IsABMod)
                    GameManager.gameManager.ABManager.AddLoadTask(new TextureNotUITextureLoadTask(tabLip.LipResPath + ".png", ChangeLipImplement, gameObject, renderer, tabLip.Id));
                else
                    GameManager.gameManager.ABManager.AddLoadTask(new TextureNotUITextureLoadTask(tabLip.LipResPath, ChangeLipImplement, gameObject, renderer, tabLip.Id));
            }

            //眼睛
            Tab_KneadFaceOfEye tabEye = DataInstance<Tab_KneadFaceOfEye>.Instance.GetDataById(m_OtherPlayerKneadFaceData.EyeId);
            if (tabEye != null)
            {
                if (GameManager.gameManager.ABManager.IsABMod)
                    GameManager.gameManager.ABManager.AddLoadTask(new TextureNotUITextureLoadTask(tabEye.EyeResPath + ".png", ChangeEyeImplement, gameObject, renderer, tabEye.Id));
                else
                    GameManager.gameManager.ABManager.AddLoadTask(new TextureNotUITextureLoadTask(tabEye.EyeResPath, ChangeEyeImplement, gameObject, renderer, tabEye.Id));

            }
        }
    }

    #region Implie
    //眉毛
    void ChangeEyeBrowImplement(Texture tex, object param1, object param2, object param3)
    {
        // Callback for the eyebrow load task. param1 must be the renderer and param2 a boxed int
        // row Id, as queued above; any other boxed type makes the cast throw. param3 is not read,
        // and the row is looked up again by Id to get its placement values.
        SkinnedMeshRenderer renderer = param1 as SkinnedMeshRenderer;
        int eyeBrowId = (int)param2;
        Tab_KneadFaceOfEyeBrow tabEyeBrow = DataInstance<Tab_KneadFaceOfEyeBrow>.Instance.GetDataById(eyeBrowId);
        // A missing row or a failed texture load leaves the block untouched.
        if (tabEyeBrow != null && tex != null)
        {
            // Filling the block from the renderer first keeps the tint and other features'
            // textures set by earlier callbacks.
            renderer.GetPropertyBlock(m_prop);
            m_prop.SetTexture(ShaderProp.EyeBrowTex, tex);
            // The offset, scale and X/Y min/max values are passed through from the row unchanged.
            m_prop.SetFloat(ShaderProp.EyeBrowOffX, tabEyeBrow.EyeBrowOffX);
            m_prop.SetFloat(ShaderProp.EyeBrowOffY, tabEyeBrow.EyeBrowOffY);
            m_prop.SetFloat(ShaderProp.EyeBrowScaleX, tabEyeBrow.EyeBrowScaleX);
            m_prop.SetFloat(ShaderProp.EyeBrowScaleY, tabEyeBrow.EyeBrowScaleY);
            m_prop.SetFloat(ShaderProp.EyeBrowXLimitMin, tabEyeBrow.EyeBrowXLimitMin);
            m_prop.SetFloat(ShaderProp.EyeBrowXLimitMax, tabEyeBrow.EyeBrowXLimitMax);
            m_prop.SetFloat(ShaderProp.EyeBrowYLimitMin, tabEyeBrow.EyeBrowYLimitMin);
            m_prop.SetFloat(ShaderProp.EyeBrowYLimitMax, tabEyeBrow.EyeBrowYLimitMax);
            renderer.SetPropertyBlock(m_prop);
        }
    }

    //纹身
    void ChangeTattoImplement(Texture tex, object param1, object param2, object param3)
    {
        // Same contract as ChangeEyeBrowImplement, writing the tattoo texture and its placement
        // values.
        SkinnedMeshRenderer renderer = param1 as SkinnedMeshRenderer;
        int tattoId = (int)param2;
        Tab_KneadFaceOfTatto tabTatto = DataInstance<Tab_KneadFaceOfTatto>.Instance.GetDataById(tattoId);
        if (tabTatto != null && tex != null)
        {
            renderer.GetPropertyBlock(m_prop);
            m_prop.SetTexture(ShaderProp.TattoTex, tex);
            m_prop.SetFloat(ShaderProp.TattoOffX, tabTatto.TattoOffX);
            m_prop.SetFloat(ShaderProp.TattoOffY, tabTatto.TattoOffY);
            m_prop.SetFloat(ShaderProp.TattoScaleX, tabTatto.TattoScaleX);
            m_prop.SetFloat(ShaderProp.TattoScaleY, tabTatto.TattoScaleY);
            m_prop.SetFloat(ShaderProp.TattoXLimitMin, tabTatto.TattoXLimitMin);
            m_prop.SetFloat(ShaderProp.TattoXLimitMax, tabTatto.TattoXLimitMax);
            m_prop.SetFloat(ShaderProp.TattoYLimitMin, tabTatto.TattoYLimitMin);
            m_prop.SetFloat(ShaderProp.TattoYLimitMax, tabTatto.TattoYLimitMax);
            renderer.SetPropertyBlock(m_prop);
        }
    }

    //嘴巴
    void ChangeLipImplement(Texture tex, object param1, object param2, object param3)
    {
        // Same contract as the other callbacks, except that the lip row supplies offsets and
        // limits but no scale values.
        SkinnedMeshRenderer renderer = param1 as SkinnedMeshRenderer;
        int lipId = (int)param2;
        Tab_KneadFaceOfLip tabLip = DataInstance<Tab_KneadFaceOfLip>.Instance.GetDataById(lipId);
        if (tabLip != null && tex != null)
        {
            renderer.GetPropertyBlock(m_prop);
            m_prop.SetTexture(ShaderProp.LipTex, tex);
            m_prop.SetFloat(ShaderProp.LipOffX, tabLip.LipOffX);
            m_prop.SetFloat(ShaderProp.LipOffY, tabLip.LipOffY);
            m_prop.SetFloat(ShaderProp.LipXLimitMin, tabLip.LipXLimitMin);
            m_prop.SetFloat(ShaderProp.LipXLimitMax, tabLip.LipXLimitMax);
            m_prop.SetFloat(ShaderProp.LipYLimitMin, tabLip.LipYLimitMin);
            m_prop.SetFloat(ShaderProp.LipYLimitMax, tabLip.LipYLimitMax);
            renderer.SetPropertyBlock(m_prop);
        }
    }

    //眼睛
    void ChangeEyeImplement(Texture tex, object param1, object param2, object param3)
    {
        // Same contract as the other callbacks, writing the eye texture and its placement values.
        SkinnedMeshRenderer renderer = param1 as SkinnedMeshRenderer;
        int eyeId = (int)param2;
        Tab_KneadFaceOfEye tabEye = DataInstance<Tab_KneadFaceOfEye>.Instance.GetDataById(eyeId);
        if (tabEye != null && tex != null)
        {
            renderer.GetPropertyBlock(m_prop);
            m_prop.SetTexture(ShaderProp.EyeTex, tex);
            m_prop.SetFloat(ShaderProp.EyeOffX, tabEye.EyeOffX);
            m_prop.SetFloat(ShaderProp.EyeOffY, tabEye.EyeOffY);
            m_prop.SetFloat(ShaderProp.EyeScaleX, tabEye.EyeScaleX);
            m_prop.SetFloat(ShaderProp.EyeScaleY, tabEye.EyeScaleY);
            m_prop.SetFloat(ShaderProp.EyeXLimitMin, tabEye.EyeXLimitMin);
            m_prop.SetFloat(ShaderProp.EyeXLimitMax, tabEye.EyeXLimitMax);
            m_prop.SetFloat(ShaderProp.EyeYLimitMin, tabEye.EyeYLimitMin);
            m_prop.SetFloat(ShaderProp.EyeYLimitMax, tabEye.EyeYLimitMax);
            renderer.SetPropertyBlock(m_prop);
        }
    }
    #endregion

    //颜色int转换color
    public Color ConvetIntToColor(int nColor)
    {
        // The low byte (rTmp) becomes blue and bits 16–23 (bTmp) become red, so a value written in
        // hex as 0xRRGGBB maps straight across. For example, 0x336699 gives rTmp 153, gTmp 102,
        // bTmp 51 and so Color(0.2, 0.4, 0.6). Bits above 23 are ignored, and alpha is 1.
        int rTmp = (int)(nColor & 255);
        int gTmp = (int)((nColor & 65280) >> 8);
        int bTmp = (int)((nColor & 16711680) >> 16);
        return new Color(bTmp / 255f, gTmp / 255f, rTmp / 255f);
    }
}
