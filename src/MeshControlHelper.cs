/*
 * Drives a character face-customization rig. Numeric sliders become bone offsets and scales. Table
 * ids become textures, colors and offsets written through one shared MaterialPropertyBlock. The
 * skinned mesh can also be baked into a serializable record for saving. Init stores the modifier
 * groups and target object, creates the property block and runs OnEnable, which subscribes seven
 * event handlers, builds the skin-bone set and, unless ChangeMenPaiUI is open, applies the stored
 * player face data. Slider events write one group's value and re-run UpdateBones over every group,
 * texture changes are queued as loads whose callbacks fill the block, and saving bakes the mesh,
 * compares it with the player's stored record and sends it only when something differs.
 */
using Shark;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Rendering;

public class MeshControlHelper : ComponentBase
{

    /// <summary>
    /// Each group holds one slider value and a list of per-bone modifiers. ChangeMeshData addresses
    /// the groups by fixed index and expects exactly 21 of them; with any other count it ignores
    /// every slider event.
    /// </summary>
    public Gfx_ModifyDataGroup[] modifyDataGroup;

    private float timer = 0f;

    /// <summary>
    /// When non-empty, its transforms are copied into a HashSet and handed to MeshBakeUtil.BakeMesh
    /// together with the renderer; when null or empty, null is passed instead.
    /// </summary>
    private Transform[] bakeFilter;

    /// <summary>
    /// The object whose first child SkinnedMeshRenderer receives texture and color changes and is
    /// baked for saving. When it is null those methods return early or return null.
    /// </summary>
    public GameObject SkinMeshTarget;

    /// <summary>
    /// First SkinnedMeshRenderer under this component's own object, found in OnEnable. Only the
    /// blend-shape animation in Update uses it, so Update needs OnEnable to have run first.
    /// </summary>
    private SkinnedMeshRenderer SkinMR;

    /// <summary>
    /// One block reused by every texture and color change. Each change first reads the renderer's
    /// current block into it, so values written by earlier changes stay in place. Init must create
    /// it before OnEnable, because ChangePupilColor writes to it synchronously from there.
    /// </summary>
    private MaterialPropertyBlock m_prop = null;

    private Transform[] bones;

    private SkinnedMeshRenderer[] smrs;

    /// <summary>
    /// Union of the bones arrays of every SkinnedMeshRenderer under this object, rebuilt on each
    /// OnEnable.
    /// </summary>
    private HashSet<Transform> skinBoneSet;

    /// <summary>
    /// True only for transforms used as a skinning bone by some renderer found at the last
    /// OnEnable. skinBoneSet is only created there, so this must not be called before OnEnable has
    /// run.
    /// </summary>
    public bool IsSkinTransform(Transform trans)
    {
        return skinBoneSet.Contains(trans);
    }
    private void AddList()
    {
        if (m_IsAddList)
        {
            m_IsAddList = true;
        }
        // Registers with GameManager's component list and requests a per-frame update timer;
        // Remove takes the component back out of that list.
        GameManager.gameManager.AddComponentBase(this);
        CreateUpdateTimer(UpdateTimerType.FRAME);
        m_IsAddList = false;
    }

    /// <summary>
    /// The order matters: modifyDataGroup, SkinMeshTarget and m_prop are set before OnEnable runs.
    /// OnEnable calls UpdateBones, which reads modifyDataGroup, and the Change methods, which need
    /// SkinMeshTarget and m_prop.
    /// </summary>
    public void Init(Gfx_ModifyDataGroup[] nModifyDataGroup, GameObject nSkinMeshTarget)
    {
        modifyDataGroup = nModifyDataGroup;
        SkinMeshTarget = nSkinMeshTarget;
        m_prop = new MaterialPropertyBlock();
        this.OnEnable();
        AddList();
    }

    /// <summary>
    /// Re-running this adds a new set of registrations and rebuilds skinBoneSet from the current
    /// hierarchy.
    /// </summary>
    public override void OnEnable()
    {



        // Each registration has a matching UnRegisterEvent in OnDisable with the same generic
        // arguments and handler. Keep the two lists in step when adding or removing a handler.
        CEventManager.Instance.RegisterEvent<KneadFaceDataType, int>(EEventType.Event_ChangeKneadFaceData, ChangeMeshData);
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_SaveKneadFaceDataOnServer, SaveMeshPrefab);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_ChangeTatto, ChangeTatto);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_ChangeEyeBrow, ChangeEyeBrow);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_ChangePupilColor, ChangePupilColor);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_ChangeLip, ChangeLip);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_ChangeEye, ChangeEye);

        // SkinMR and bones come from this object's hierarchy, not from SkinMeshTarget; the Change
        // methods below look up their renderer under SkinMeshTarget instead.
        SkinMR = gameObject.GetComponentInChildren<SkinnedMeshRenderer>();
        bones = gameObject.GetComponentsInChildren<Transform>();
        smrs = gameObject.GetComponentsInChildren<SkinnedMeshRenderer>();
        // Renderers that share a bone contribute it only once, because the set ignores duplicates.
        skinBoneSet = new HashSet<Transform>();
        for (int i = 0, imax = smrs.Length; i < imax; i++)
        {
            var smr = smrs[i];
            var smrBones = smr.bones;
            for (int j = 0, jmax = smrBones.Length; j < jmax; j++)
            {
                skinBoneSet.Add(smrBones[j]);
            }
        }


        // While ChangeMenPaiUI is open the handlers stay subscribed, but neither the bone values
        // nor the stored face ids are applied.
        if (UIManager.GetUIByUIInfo(UIInfo.ChangeMenPaiUI))
        {
            return;
        }
        // Bones are set from the current group values, then the player's stored eyebrow, tattoo,
        // pupil, lip and eye ids are replayed. Of these, only the pupil color applies at once; the
        // others only queue texture loads that finish later.
        UpdateBones();
        ChangeEyeBrow(GameManager.gameManager.PlayerDataPool.KneadFaceData.EyeBrowId);
        ChangeTatto(GameManager.gameManager.PlayerDataPool.KneadFaceData.TattoId);
        ChangePupilColor(GameManager.gameManager.PlayerDataPool.KneadFaceData.PupilColor);
        ChangeLip(GameManager.gameManager.PlayerDataPool.KneadFaceData.LipId);
        ChangeEye(GameManager.gameManager.PlayerDataPool.KneadFaceData.EyeId);
    }

    /// <summary>
    /// Removes the same seven handlers that OnEnable added; the cached renderers and skinBoneSet
    /// are left as they are.
    /// </summary>
    public override void OnDisable()
    {


        CEventManager.Instance.UnRegisterEvent<KneadFaceDataType, int>(EEventType.Event_ChangeKneadFaceData, ChangeMeshData);
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_SaveKneadFaceDataOnServer, SaveMeshPrefab);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_ChangeTatto, ChangeTatto);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_ChangeEyeBrow, ChangeEyeBrow);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_ChangePupilColor, ChangePupilColor);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_ChangeLip, ChangeLip);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_ChangeEye, ChangeEye);
    }

    /// <summary>
    /// Disposes first, then removes this component from both GameManager's list and
    /// ComponentFactory.
    /// </summary>
    public void Remove()
    {
        this.ProcessDispose();
        GameManager.gameManager.RemoveComponentBase(this);
        ComponentFactory.Inst.RemoveComponent(this);
    }


    /// <summary>
    /// Reapplies every bone modifier from whatever values modifyDataGroup holds at the time, so
    /// modifyDataGroup must already be assigned.
    /// </summary>
    public void OnValidate()
    {
        UpdateBones();
    }

    /// <summary>
    /// Blink cycle on blend shape 0. m_OneTimer1 rises from 0 to 1 in about 0.1 s, driving the
    /// weight up to 100. m_OneTimer2 then falls from 1 to 0 in about 0.1 s. m_OneTimer3 then counts
    /// about 6 s at weight 0 before all three reset.
    /// </summary>
    float m_OneTimer1 = 0;//眨眼睁眼
    float m_OneTimer2 = 1;
    float m_OneTimer3 = 0;

    /// <summary>
    /// Mouth cycle on blend shape 1. m_TwoTimer2 rises from 0 past 0.5 at deltaTime/1.5 per frame,
    /// about 0.75 s, giving weights up to about 50. m_TwoTimer3 then falls from 0.5 to 0 over
    /// another 0.75 s.
    /// </summary>
    float m_TwoTimer2 = 0;//嘴巴动
    float m_TwoTimer3 = 0.5f;

    private bool m_IsAddList = false;
    /// <summary>
    /// Two independent loops advanced by Time.deltaTime, so their speed does not follow the frame
    /// rate. The mouth loop restarts with no pause, while the blink loop waits about 6 s between
    /// blinks.
    /// </summary>
    public override void Update()
    {
        if (m_TwoTimer2 <=0.5f)
        {
            m_TwoTimer2 += Time.deltaTime / 1.5f;
            PlayBlendShape(1, m_TwoTimer2 * 100);
        }
        else
        {
            if (m_TwoTimer3 > 0)
            {
                m_TwoTimer3 -= Time.deltaTime / 1.5f;
                PlayBlendShape(1, m_TwoTimer3 * 100);
            }
            else
            {
                // This reset frame forces the weight to 0 and restores both timers, so the next
                // frame starts a new rise.
                m_TwoTimer2 = 0;
                m_TwoTimer3 = 0.5f;
                PlayBlendShape(1, 0);
            }
        }

        if (m_OneTimer1 <= 1)
        {
            m_OneTimer1 += Time.deltaTime / 0.1f;
            PlayBlendShape(0, m_OneTimer1 * 100);
        }
        else
        {
            if (m_OneTimer2 >= 0)
            {
                m_OneTimer2 -= Time.deltaTime / 0.1f;
                PlayBlendShape(0, m_OneTimer2 * 100);
            }
            else
            {
                // Hold phase: weight 0 is written every frame until m_OneTimer3 passes 6, about
                // six seconds after the eyes finish their cycle.
                if (m_OneTimer3 <= 6)
                {
                    m_OneTimer3 += Time.deltaTime;
                    PlayBlendShape(0, 0);
                }
                else
                {
                    m_OneTimer1 = 0;
                    m_OneTimer2 = 1;
                    m_OneTimer3 = 0;
                }
            }
        }
    }

    /// <summary>
    /// Indices the mesh lacks are skipped. For example, a mesh with a single blend shape returns
    /// here for index 1, so only the blink plays.
    /// </summary>
    private void PlayBlendShape(int index, float value)
    {
        if (SkinMR.sharedMesh.blendShapeCount <= index)
            return;
        SkinMR.SetBlendShapeWeight(index, value);
    }

    /// <summary>
    /// Every modifier of every group is recomputed and written, so a single slider change re-sets
    /// all affected bones. Entries whose bone object is null are skipped.
    /// </summary>
    public void UpdateBones()
    {
        Gfx_ModifyDataGroup dataGroup = null;
        Gfx_ModifyData data = null;

        GameObject boneObj = null;
        Transform bone = null;

        float value, totalRange;
        for (int i = 0; i < modifyDataGroup.Length; i++)
        {
            dataGroup = modifyDataGroup[i];
            for (int j = 0; j < dataGroup.modifys.Length; j++)
            {
                data = dataGroup.modifys[j];
                boneObj = data.name;
                if (boneObj != null)
                {
                    bone = boneObj.transform;

                    value = dataGroup.value;
                    // An optional curve remaps the slider value before the range mapping below.
                    if (data.curve != null)
                        value = data.curve.Evaluate(value);
                    // The mapping below sends value 0 to initialPos - downRange, value 1 to
                    // initialPos + upRange, and downRange/totalRange to initialPos. For example,
                    // with downRange 0.2, upRange 0.3, initialPos 1 and value 0.5: (0.5 - 0.4) *
                    // 0.5 + 1 = 1.05.
                    totalRange = data.downRange + data.upRange;

                    // A total range of zero, including down and up ranges that cancel such as -0.1
                    // and 0.1, pins the bone at initialPos and avoids dividing by zero.
                    if (totalRange != 0)
                    {
                        value = (value - data.downRange / totalRange) * totalRange + data.initialPos;
                    }
                    else
                    {
                        value = data.initialPos;
                    }

                    // Each case replaces one axis of local scale or local position and keeps the
                    // other two; a type with no case leaves the bone untouched.
                    switch (data.type)
                    {
                        case Gfx_ModifyType.ScaleX:
                            bone.localScale = new Vector3(value, bone.localScale.y, bone.localScale.z);
                            break;
                        case Gfx_ModifyType.ScaleY:
                            bone.localScale = new Vector3(bone.localScale.x, value, bone.localScale.z);
                            break;
                        case Gfx_ModifyType.ScaleZ:
                            bone.localScale = new Vector3(bone.localScale.x, bone.localScale.y, value);
                            break;
                        case Gfx_ModifyType.X:
                            bone.localPosition = new Vector3(value, bone.localPosition.y, bone.localPosition.z);
                            break;
                        case Gfx_ModifyType.Y:
                            bone.localPosition = new Vector3(bone.localPosition.x, value, bone.localPosition.z);
                            break;
                        case Gfx_ModifyType.Z:
                            bone.localPosition = new Vector3(bone.localPosition.x, bone.localPosition.y, value);
                            break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Copies the baked mesh's vertices, normals and four-bone weights element by element into the
    /// serializable lists, then stamps the player's current ids. FaceParam is not written here;
    /// SaveMeshPrefab fills it afterwards.
    /// </summary>
    private SMDKneadFaceFinalData InitFinalMesh(Mesh FinalMesh)
    {

        SMDKneadFaceFinalData d = new SMDKneadFaceFinalData();

        for (int i = 0; i < FinalMesh.vertices.Length; ++i)
        {

            SMDKneadFaceMeshVector vector = new SMDKneadFaceMeshVector();
            vector.x = FinalMesh.vertices[i].x;
            vector.y = FinalMesh.vertices[i].y;
            vector.z = FinalMesh.vertices[i].z;
            d.MeshVertices.Add(vector);

        }
        for (int i = 0; i < FinalMesh.normals.Length; ++i)
        {

            SMDKneadFaceMeshVector vector = new SMDKneadFaceMeshVector();
            vector.x = FinalMesh.normals[i].x;
            vector.y = FinalMesh.normals[i].y;
            vector.z = FinalMesh.normals[i].z;
            d.MeshNormals.Add(vector);

        }

        for (int i = 0; i < FinalMesh.boneWeights.Length; ++i)
        {
            SMDKneadFaceMeshBoneWeight bw = new SMDKneadFaceMeshBoneWeight();
            bw.Weight0 = FinalMesh.boneWeights[i].weight0;
            bw.Weight1 = FinalMesh.boneWeights[i].weight1;
            bw.Weight2 = FinalMesh.boneWeights[i].weight2;
            bw.Weight3 = FinalMesh.boneWeights[i].weight3;

            bw.BoneIndex0 = FinalMesh.boneWeights[i].boneIndex0;
            bw.BoneIndex1 = FinalMesh.boneWeights[i].boneIndex1;
            bw.BoneIndex2 = FinalMesh.boneWeights[i].boneIndex2;
            bw.BoneIndex3 = FinalMesh.boneWeights[i].boneIndex3;
            d.MeshBoneWeights.Add(bw);
        }
        //开始装填面貌参数
        d.EyeBrowId = GameManager.gameManager.PlayerDataPool.KneadFaceData.EyeBrowId;
        d.TattoId = GameManager.gameManager.PlayerDataPool.KneadFaceData.TattoId;
        d.PupilColor = GameManager.gameManager.PlayerDataPool.KneadFaceData.PupilColor;
        d.LipId = GameManager.gameManager.PlayerDataPool.KneadFaceData.LipId;
        d.HairId = GameManager.gameManager.PlayerDataPool.KneadFaceData.HairId;
        d.EyeId = GameManager.gameManager.PlayerDataPool.KneadFaceData.EyeId;
        // FacePrefabId comes from GetPrefabTabId rather than from a stored field like the other
        // ids.
        d.FacePrefabId = GameManager.gameManager.PlayerDataPool.KneadFaceData.GetPrefabTabId();

        return d;
    }

    /// <summary>
    /// 获取当前没有经过玩家捏脸的信息
    /// </summary>
    /// <param name="nMenPai"></param>
    /// <param name="nSex"></param> 
    /// <returns></returns>
    public SMDKneadFaceFinalData GetDefaultKneadFaceData(int nMenPai, int nSex)
    {
        // Bakes the same way as GetKneadFaceData, but InitDefaultMesh fills the ids and FaceParam
        // from the default table row for nMenPai and nSex instead of the player's choices.
        if (SkinMeshTarget == null)
        {
            return null;
        }
        SkinnedMeshRenderer skinMR = SkinMeshTarget.GetComponentInChildren<SkinnedMeshRenderer>();

        HashSet<Transform> banList = null;
        var _bakeFilter = bakeFilter;
        if (_bakeFilter != null && _bakeFilter.Length > 0)
        {
            banList = new HashSet<Transform>(_bakeFilter);
        }
        Mesh m_FinalMesh = MeshBakeUtil.BakeMesh(skinMR, banList);
        if (skinMR == null)
        {
            LogModule.ErrorLog("skinMR is null");
            return null;
        }
        return InitDefaultMesh(m_FinalMesh, nMenPai, nSex);
    }

    /// <summary>
    /// 获得默认的捏脸数据
    /// </summary>
    /// <param name="nMenPai"></param>
    /// <param name="nSex"></param>
    /// <returns></returns>
    private SMDKneadFaceFinalData InitDefaultMesh(Mesh FinalMesh, int nMenPai, int nSex)
    {
        // The mesh copy matches InitFinalMesh; only the id and FaceParam filling below differ.
        SMDKneadFaceFinalData d = new SMDKneadFaceFinalData();

        for (int i = 0; i < FinalMesh.vertices.Length; ++i)
        {

            SMDKneadFaceMeshVector vector = new SMDKneadFaceMeshVector();
            vector.x = FinalMesh.vertices[i].x;
            vector.y = FinalMesh.vertices[i].y;
            vector.z = FinalMesh.vertices[i].z;
            d.MeshVertices.Add(vector);

        }
        for (int i = 0; i < FinalMesh.normals.Length; ++i)
        {

            SMDKneadFaceMeshVector vector = new SMDKneadFaceMeshVector();
            vector.x = FinalMesh.normals[i].x;
            vector.y = FinalMesh.normals[i].y;
            vector.z = FinalMesh.normals[i].z;
            d.MeshNormals.Add(vector);

        }

        for (int i = 0; i < FinalMesh.boneWeights.Length; ++i)
        {
            SMDKneadFaceMeshBoneWeight bw = new SMDKneadFaceMeshBoneWeight();
            bw.Weight0 = FinalMesh.boneWeights[i].weight0;
            bw.Weight1 = FinalMesh.boneWeights[i].weight1;
            bw.Weight2 = FinalMesh.boneWeights[i].weight2;
            bw.Weight3 = FinalMesh.boneWeights[i].weight3;

            bw.BoneIndex0 = FinalMesh.boneWeights[i].boneIndex0;
            bw.BoneIndex1 = FinalMesh.boneWeights[i].boneIndex1;
            bw.BoneIndex2 = FinalMesh.boneWeights[i].boneIndex2;
            bw.BoneIndex3 = FinalMesh.boneWeights[i].boneIndex3;
            d.MeshBoneWeights.Add(bw);
        }
        // For example, nMenPai 2 with nSex 1 gives 2*100 + 0*100 + 1 = 201, and with nSex 2 gives
        // 301. The same id goes into every field and selects the prefab-table row.
        int DefaultTapId = (nMenPai) * 100 + (nSex - 1) * 100 + 1;
        //开始装填面貌默认参数
        d.EyeBrowId = DefaultTapId;
        d.TattoId = DefaultTapId;
        d.PupilColor = DefaultTapId;
        d.LipId = DefaultTapId;
        d.HairId = DefaultTapId;
        d.EyeId = DefaultTapId;
        d.FacePrefabId = DefaultTapId;

        // FaceParam is cleared before AddRange, so the default row's values are the only ones left
        // in it.
        Tab_KneadFaceOfPrefab dt = DataInstance<Tab_KneadFaceOfPrefab>.Instance.GetDataById(DefaultTapId);
        d.FaceParam.Clear();
        d.FaceParam.AddRange(dt.FaceValueList);
        return d;

    }

    // 更改捏脸骨骼参数
    public void ChangeMeshData(KneadFaceDataType dataType, int value)
    {
        // The indices below are hard-coded for exactly 21 groups; with any other count every
        // slider event is ignored.
        if (modifyDataGroup.Length != 21)
        {
            return;
        }

        // 处理一下参数  参数初始为0时进行处理  变为 0 - 1
        float realvalue = value / 30.0f + 0.5f;
        // realvalue maps slider 0 to 0.5, 15 to 1.0 and -15 to 0.0; larger magnitudes fall outside
        // 0 to 1 and extend past downRange or upRange unless a curve reshapes them. Each type
        // writes a fixed index that does not follow enum order: Face_Eye_Up uses 13 while
        // Face_Eye_Down uses 14, and Face_Nose_Height and Face_Mouth_Ply use 19 and 20. Reordering
        // the groups means updating this table. Unlisted types change nothing.
        switch (dataType)
        {
            case KneadFaceDataType.Face_Eye_PupilScale:
                modifyDataGroup[12].value = realvalue;
                UpdateBones();
                break;

            case KneadFaceDataType.Face_Eye_Down:
                modifyDataGroup[14].value = realvalue;
                UpdateBones();
                break;

            case KneadFaceDataType.Face_Eye_In:
                modifyDataGroup[15].value = realvalue;
                UpdateBones();
                break;

            case KneadFaceDataType.Face_Eye_Out:
                modifyDataGroup[16].value = realvalue;
                UpdateBones();
                break;

            case KneadFaceDataType.Face_Eye_Up:
                modifyDataGroup[13].value = realvalue;
                UpdateBones();
                break;


            case KneadFaceDataType.Face_Eye_Position:
                modifyDataGroup[17].value = realvalue;
                UpdateBones();
                break;

            case KneadFaceDataType.Face_Eye_Distance:
                modifyDataGroup[18].value = realvalue;
                UpdateBones();
                break;

            case KneadFaceDataType.Face_Brow_Shape:
                modifyDataGroup[0].value = realvalue;
                UpdateBones();
                break;

            case KneadFaceDataType.Face_Brow_Position:
                modifyDataGroup[1].value = realvalue;
                UpdateBones();
                break;

            case KneadFaceDataType.Face_Mouth_Width:
                modifyDataGroup[2].value = realvalue;
                UpdateBones();
                break;

            case KneadFaceDataType.Face_Mouth_Hight:
                modifyDataGroup[3].value = realvalue;
                UpdateBones();
                break;

            case KneadFaceDataType.Face_Mouth_Position:
                modifyDataGroup[4].value = realvalue;
                UpdateBones();
                break;
            case KneadFaceDataType.Face_Mouth_Ply:
                modifyDataGroup[20].value = realvalue;
                UpdateBones();
                break;
            case KneadFaceDataType.Face_Nose_Scale:
                modifyDataGroup[5].value = realvalue;
                UpdateBones();
                break;

            case KneadFaceDataType.Face_Nose_Base_Height:
                modifyDataGroup[6].value = realvalue;
                UpdateBones();
                break;


            case KneadFaceDataType.Face_Nose_Position:
                modifyDataGroup[7].value = realvalue;
                UpdateBones();
                break;
            case KneadFaceDataType.Face_Nose_Height:
                modifyDataGroup[19].value = realvalue;
                UpdateBones();
                break;
            case KneadFaceDataType.Face_Face_ChinPosition:
                modifyDataGroup[8].value = realvalue;
                UpdateBones();
                break;

            case KneadFaceDataType.Face_Face_ChinScale:
                modifyDataGroup[9].value = realvalue;
                UpdateBones();
                break;

            case KneadFaceDataType.Face_Face_ChinRaise:
                modifyDataGroup[10].value = realvalue;
                UpdateBones();
                break;

            case KneadFaceDataType.Face_Face_FaceScale:
                modifyDataGroup[11].value = realvalue;
                UpdateBones();
                break;

            default:
                break;

        }
    }

    /// <summary>
    /// 眉毛变化
    /// </summary>
    public void ChangeEyeBrow(int id)
    {
        // A null target returns before anything else. Ids of zero or below change nothing. The
        // table row supplies the texture path, and ".png" is appended when ABManager.IsABMod is
        // true. The renderer and id travel through the load task as param1 and param2, and
        // ChangeEyeBrowImplement applies the row once the texture arrives.
        if (SkinMeshTarget == null)
        {
            return;
        }
        SkinnedMeshRenderer SK = SkinMeshTarget.GetComponentInChildren<SkinnedMeshRenderer>();
        if (id <= 0)
        {
            return;
        }
        Tab_KneadFaceOfEyeBrow kmc = DataInstance<Tab_KneadFaceOfEyeBrow>.Instance.GetDataById(id);
        if (GameManager.gameManager.ABManager.IsABMod)
        {
            GameManager.gameManager.ABManager.AddLoadTask(new TextureNotUITextureLoadTask(kmc.EyeBrowResPath + ".png", ChangeEyeBrowImplement, gameObject, SK, id, null));
        }
        else
        {
            GameManager.gameManager.ABManager.AddLoadTask(new TextureNotUITextureLoadTask(kmc.EyeBrowResPath, ChangeEyeBrowImplement, gameObject, SK, id, null));
        }
    }

    //实际的内部执行方法
    private void ChangeEyeBrowImplement(Texture tex, object param1, object param2, object param3)
    {
        // The row is fetched again by id when the texture arrives. A missing row or a null texture
        // leaves the renderer as it was. Reading the block before writing keeps tattoo, lip, eye
        // and pupil values set earlier.
        SkinnedMeshRenderer SK = param1 as SkinnedMeshRenderer;
        int id = (int)param2;
        Tab_KneadFaceOfEyeBrow kmc = DataInstance<Tab_KneadFaceOfEyeBrow>.Instance.GetDataById(id);
        if (kmc != null && tex != null)
        {
            SK.GetPropertyBlock(m_prop);
            m_prop.SetTexture(ShaderProp.EyeBrowTex, tex);
            m_prop.SetFloat(ShaderProp.EyeBrowOffX, kmc.EyeBrowOffX);
            m_prop.SetFloat(ShaderProp.EyeBrowOffY, kmc.EyeBrowOffY);
            m_prop.SetFloat(ShaderProp.EyeBrowScaleX, kmc.EyeBrowScaleX);
            m_prop.SetFloat(ShaderProp.EyeBrowScaleY, kmc.EyeBrowScaleY);
            m_prop.SetFloat(ShaderProp.EyeBrowXLimitMin, kmc.EyeBrowXLimitMin);
            m_prop.SetFloat(ShaderProp.EyeBrowXLimitMax, kmc.EyeBrowXLimitMax);
            m_prop.SetFloat(ShaderProp.EyeBrowYLimitMin, kmc.EyeBrowYLimitMin);
            m_prop.SetFloat(ShaderProp.EyeBrowYLimitMax, kmc.EyeBrowYLimitMax);
            SK.SetPropertyBlock(m_prop);
        }
    }
    /// <summary>
    /// 改变疤痕
    /// </summary>
    /// <param name="id"></param>
    private void ChangeTatto(int id)
    {
        // Same flow as ChangeEyeBrow, using the tattoo table and ChangeTattoImplement as the load
        // callback.
        if (SkinMeshTarget == null)
        {
            return;
        }
        SkinnedMeshRenderer SK = SkinMeshTarget.GetComponentInChildren<SkinnedMeshRenderer>();

        if (id <= 0)
        {
            return;
        }
        Tab_KneadFaceOfTatto kmc = DataInstance<Tab_KneadFaceOfTatto>.Instance.GetDataById(id);
        if (GameManager.gameManager.ABManager.IsABMod)
        {
            GameManager.gameManager.ABManager.AddLoadTask(new TextureNotUITextureLoadTask(kmc.TattoResPath + ".png", ChangeTattoImplement, gameObject, SK, id, null));
        }
        else
        {
            GameManager.gameManager.ABManager.AddLoadTask(new TextureNotUITextureLoadTask(kmc.TattoResPath, ChangeTattoImplement, gameObject, SK, id, null));
        }
    }
    //实际的内部执行方法
    private void ChangeTattoImplement(Texture tex, object param1, object param2, object param3)
    {
        // Mirrors ChangeEyeBrowImplement but writes the Tatto texture, offset, scale and limit
        // properties.
        SkinnedMeshRenderer SK = param1 as SkinnedMeshRenderer;
        int id = (int)param2;
        Tab_KneadFaceOfTatto kmc = DataInstance<Tab_KneadFaceOfTatto>.Instance.GetDataById(id);
        if (kmc != null && tex != null)
        {
            SK.GetPropertyBlock(m_prop);
            m_prop.SetTexture(ShaderProp.TattoTex, tex);
            m_prop.SetFloat(ShaderProp.TattoOffX, kmc.TattoOffX);
            m_prop.SetFloat(ShaderProp.TattoOffY, kmc.TattoOffY);
            m_prop.SetFloat(ShaderProp.TattoScaleX, kmc.TattoScaleX);
            m_prop.SetFloat(ShaderProp.TattoScaleY, kmc.TattoScaleY);
            m_prop.SetFloat(ShaderProp.TattoXLimitMin, kmc.TattoXLimitMin);
            m_prop.SetFloat(ShaderProp.TattoXLimitMax, kmc.TattoXLimitMax);
            m_prop.SetFloat(ShaderProp.TattoYLimitMin, kmc.TattoYLimitMin);
            m_prop.SetFloat(ShaderProp.TattoYLimitMax, kmc.TattoYLimitMax);
            SK.SetPropertyBlock(m_prop);
        }
    }
    /// <summary>
    ///  改变嘴型
    /// </summary>
    /// <param name="id"></param>
    private void ChangeLip(int id)
    {
        // Same flow as ChangeEyeBrow, using the lip table and ChangeLipImplement as the load
        // callback.
        if (SkinMeshTarget == null)
        {
            return;
        }
        SkinnedMeshRenderer SK = SkinMeshTarget.GetComponentInChildren<SkinnedMeshRenderer>();
        if (id <= 0)
        {
            return;
        }
        Tab_KneadFaceOfLip kmc = DataInstance<Tab_KneadFaceOfLip>.Instance.GetDataById(id);
        if (GameManager.gameManager.ABManager.IsABMod)
        {
            GameManager.gameManager.ABManager.AddLoadTask(new TextureNotUITextureLoadTask(kmc.LipResPath + ".png", ChangeLipImplement, gameObject, SK, id, null));
        }
        else
        {
            GameManager.gameManager.ABManager.AddLoadTask(new TextureNotUITextureLoadTask(kmc.LipResPath, ChangeLipImplement, gameObject, SK, id, null));
        }

    }
    //实际的内部执行方法
    private void ChangeLipImplement(Texture tex, object param1, object param2, object param3)
    {
        // Unlike the eyebrow, tattoo and eye callbacks, this one sets no scale properties; only
        // the texture, offsets and limits are written.
        SkinnedMeshRenderer SK = param1 as SkinnedMeshRenderer;
        int id = (int)param2;
        Tab_KneadFaceOfLip kmc = DataInstance<Tab_KneadFaceOfLip>.Instance.GetDataById(id);
        if (kmc != null && tex != null)
        {
            SK.GetPropertyBlock(m_prop);
            m_prop.SetTexture(ShaderProp.LipTex, tex);
            m_prop.SetFloat(ShaderProp.LipOffX, kmc.LipOffX);
            m_prop.SetFloat(ShaderProp.LipOffY, kmc.LipOffY);
            m_prop.SetFloat(ShaderProp.LipXLimitMin, kmc.LipXLimitMin);
            m_prop.SetFloat(ShaderProp.LipXLimitMax, kmc.LipXLimitMax);
            m_prop.SetFloat(ShaderProp.LipYLimitMin, kmc.LipYLimitMin);
            m_prop.SetFloat(ShaderProp.LipYLimitMax, kmc.LipYLimitMax);
            SK.SetPropertyBlock(m_prop);
        }
    }
    /// <summary>
    /// 改变眼睛样式
    /// </summary>
    /// <param name="id"></param>
    private void ChangeEye(int id)
    {
        // Same flow as ChangeEyeBrow, using the eye table and ChangeEyeImplement as the load
        // callback.
        if (SkinMeshTarget == null)
        {
            return;
        }
        SkinnedMeshRenderer SK = SkinMeshTarget.GetComponentInChildren<SkinnedMeshRenderer>();
        if (id <= 0)
        {
            return;
        }
        Tab_KneadFaceOfEye kmc = DataInstance<Tab_KneadFaceOfEye>.Instance.GetDataById(id);
        if (GameManager.gameManager.ABManager.IsABMod)
        {
            GameManager.gameManager.ABManager.AddLoadTask(new TextureNotUITextureLoadTask(kmc.EyeResPath + ".png", ChangeEyeImplement, gameObject, SK, id, null));
        }
        else
        {
            GameManager.gameManager.ABManager.AddLoadTask(new TextureNotUITextureLoadTask(kmc.EyeResPath, ChangeEyeImplement, gameObject, SK, id, null));
        }
    }
    //实际的内部执行方法
    private void ChangeEyeImplement(Texture tex, object param1, object param2, object param3)
    {
        // Mirrors ChangeEyeBrowImplement but writes the Eye texture, offset, scale and limit
        // properties.
        SkinnedMeshRenderer SK = param1 as SkinnedMeshRenderer;
        int id = (int)param2;
        Tab_KneadFaceOfEye kmc = DataInstance<Tab_KneadFaceOfEye>.Instance.GetDataById(id);
        if (kmc != null && tex != null)
        {
            SK.GetPropertyBlock(m_prop);
            m_prop.SetTexture(ShaderProp.EyeTex, tex);
            m_prop.SetFloat(ShaderProp.EyeOffX, kmc.EyeOffX);
            m_prop.SetFloat(ShaderProp.EyeOffY, kmc.EyeOffY);
            m_prop.SetFloat(ShaderProp.EyeScaleX, kmc.EyeScaleX);
            m_prop.SetFloat(ShaderProp.EyeScaleY, kmc.EyeScaleY);
            m_prop.SetFloat(ShaderProp.EyeXLimitMin, kmc.EyeXLimitMin);
            m_prop.SetFloat(ShaderProp.EyeXLimitMax, kmc.EyeXLimitMax);
            m_prop.SetFloat(ShaderProp.EyeYLimitMin, kmc.EyeYLimitMin);
            m_prop.SetFloat(ShaderProp.EyeYLimitMax, kmc.EyeYLimitMax);
            SK.SetPropertyBlock(m_prop);
        }
    }
    /// <summary>
    /// 改变瞳色
    /// </summary>
    /// <param name="id"></param>
    private void ChangePupilColor(int id)
    {
        // Applied at once, with no load task. The color int comes from the Tab_KneadFaceOClothing
        // row, and a missing row or a stored value of zero or below leaves the current color in
        // the block.
        if (SkinMeshTarget == null)
        {
            return;
        }
        SkinnedMeshRenderer SK = SkinMeshTarget.GetComponentInChildren<SkinnedMeshRenderer>();
        if (id <= 0)
        {
            return;
        }
        Tab_KneadFaceOClothing kmc = DataInstance<Tab_KneadFaceOClothing>.Instance.GetDataById(id);
        if (kmc != null && kmc.PupilColor > 0)
        {
            // The packed int is unpacked by ConvetIntToColor; see there for the channel order.
            Color col = ConvetIntToColor(kmc.PupilColor);
            SK.GetPropertyBlock(m_prop);
            m_prop.SetColor(ShaderProp.Discoloration, col);
            SK.SetPropertyBlock(m_prop);
        }
    }

    /// <summary>
    /// 点击保存发送协议
    /// </summary>
    public void SaveMeshPrefab(bool isChange = false)
    {
        // When no record can be baked, because the target or its renderer is missing, nothing is
        // sent and no tip is shown.
        Shark.CG_SaveKneadFaceMeshData data = new CG_SaveKneadFaceMeshData();
        data.KneadFaceFinalData = GetKneadFaceData();
        if (data.KneadFaceFinalData == null)
        {
            return;
        }
        data.KneadFaceFinalData.FaceParam.Clear();
        // FaceParam is replaced with the player's live slider values, since the baked record does
        // not carry any.
        data.KneadFaceFinalData.FaceParam.AddRange(GameManager.gameManager.PlayerDataPool.KneadFaceData.m_FaceValue);
        //再进行一些逻辑判断面貌是否更改，如果没有更改，那么就不下发请求
        if (ContrastKneadFaceMeshData(data.KneadFaceFinalData))
        {
            // This branch runs when the new record matches the stored one: the tip UI is closed, a
            // different message from the send path is shown and no request goes out. isChange only
            // reaches the request on the send path.
            UIManager.CloseUI(UIInfo.TipKneadfaceItem, true);
            MessageTipManager.ShowTips(8855);
            return;//数据相同直接返回
        }
        MessageTipManager.ShowTips(8852);
        data.IsChange = isChange;
        NetworkSystem.Instance.SendMessage(data);
    }

    /// <summary>
    /// Returns true only when every id matches, the four lists have equal counts and FaceParam
    /// matches element by element. Vertices, normals and bone weights are compared by count only,
    /// and their values are not read.
    /// </summary>
    private bool ContrastKneadFaceMeshData(SMDKneadFaceFinalData nSaveData)
    {
        SMDKneadFaceFinalData sourceData = GameManager.gameManager.PlayerDataPool.KneadFaceData.m_KneadfaceFinalData;
        if (nSaveData.EyeBrowId != sourceData.EyeBrowId)
            return false;
        if (nSaveData.EyeId != sourceData.EyeId)
        { return false; }
        if (nSaveData.FacePrefabId != sourceData.FacePrefabId)
        { return false; }
        if (nSaveData.HairId != sourceData.HairId)
        { return false; }
        if (nSaveData.LipId != sourceData.LipId)
        {
            return false;
        }
        if (nSaveData.PupilColor != sourceData.PupilColor)
        {
            return false;
        }
        if (nSaveData.TattoId != sourceData.TattoId)
        {
            return false;

        }
        // A count mismatch in any list, such as a different vertex total, counts as a change and
        // returns false at once.
        if (nSaveData.MeshBoneWeights.Count != sourceData.MeshBoneWeights.Count)
        {
            return false;

        }
        if (nSaveData.MeshNormals.Count != sourceData.MeshNormals.Count)
        {
            return false;

        }
        if (nSaveData.MeshVertices.Count != sourceData.MeshVertices.Count)
        {
            return false;

        }
        if (nSaveData.FaceParam.Count != sourceData.FaceParam.Count)
        {
            return false;

        }
        else
        {
            for (int i = 0; i < nSaveData.FaceParam.Count; i++)
            {
                if (nSaveData.FaceParam[i] != sourceData.FaceParam[i])
                {
                    return false;
                }
            }
        }
    
        return true;

    }
    /// <summary>
    /// 获取当前所有经过玩家捏脸的信息
    /// </summary>
    /// <returns></returns>
    public SMDKneadFaceFinalData GetKneadFaceData()
    {

        // A null target gives null. Otherwise the renderer under SkinMeshTarget is baked, with
        // bakeFilter's transforms passed when there are any, and InitFinalMesh converts the
        // result.
        if (SkinMeshTarget == null)
        {
            return null;
        }
        SkinnedMeshRenderer skinMR = SkinMeshTarget.GetComponentInChildren<SkinnedMeshRenderer>();

        HashSet<Transform> banList = null;
        var _bakeFilter = bakeFilter;
        if (_bakeFilter != null && _bakeFilter.Length > 0)
        {
            banList = new HashSet<Transform>(_bakeFilter);
        }
        Mesh m_FinalMesh = MeshBakeUtil.BakeMesh(skinMR, banList);
        if (skinMR == null)
        {
            LogModule.ErrorLog("skinMR is null");
            return null;
        }
        return InitFinalMesh(m_FinalMesh);
    }



    /// <summary>
    /// The lowest byte goes to the blue channel and the third byte to red, alpha is 1 and bits
    /// above the third byte are ignored. For example, 0x0000FF gives r = 255, g = 0, b = 0 and so
    /// Color(0, 0, 1), and 0x3366CC gives Color(0.2, 0.4, 0.8).
    /// </summary>
    public Color ConvetIntToColor(int nColor)
    {
        int r = (0x000000ff & nColor);
        int g = (0x0000ff00 & nColor) >> 8;
        int b = (0x00ff0000 & nColor) >> 16;
        Color color = new Color(b / 255.0f, g / 255.0f, r / 255.0f);
        return color;
    }

}
