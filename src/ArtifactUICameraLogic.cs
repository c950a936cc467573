/*
 * Builds and drives an off-screen gallery of artifact models in rows by class, seen through its
 * own camera that the player pans sideways. Init(bool) creates the object tree and camera and,
 * when asked, one ArtifactMoveControl per table row, stored per class in m_DicControl with
 * m_DicControlKey keeping the class order. Init(int,bool) or QuickMoveTo then picks a class row
 * into ArtifactList, sets the camera height and pan limits and resets gray states. Camera moves
 * either snap or glide in LateUpdate, and the start and end delegates from SetDel report them. The
 * class is not a MonoBehaviour, so Update and LateUpdate run only when an owner calls them.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.Rendering.PostProcessing;
using Shark;

public class ArtifactUICameraLogic
{
    public Transform InitList = null;
    public Transform ArtifactCamera = null;
    public float SpeedRate = 100.0f;
    public float MoveSpeed = 5f;
    public float ActiveMoveSpeed = 100f;
    public float MinPosX = -8f;
    public float MaxPosX = 8f;
    public float OffsetY = 5f;
    public float OffsetX = 3f;
    public float MoveClassSpeed = 10f;
    public bool IsActive = false;

    /// <summary>
    /// X the gliding camera heads for; UpdateCamera stops exactly on it.
    /// </summary>
    float MoveTargetX = 0;
    /// <summary>
    /// The model the camera is on or heading to; OnMoveStart swaps it and restores the previous
    /// one's model state.
    /// </summary>
    ArtifactMoveControl Target = null;
    /// <summary>
    /// +1 or -1, the side of MoveTargetX the camera started on.
    /// </summary>
    float MoveDir = 1;
    private bool IsCameraMoving = false;

    private int CurClassId = -1;
    /// <summary>
    /// Makes the start delegate fire once per move; OnMoveEnd clears it.
    /// </summary>
    private bool IsStartMove = false;
    private ArtifactDelegate OnDelMoveStart = null;
    private ArtifactDelegate OnDelMoveEnd = null;

    private ArtifactData ArtifactData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.ArtifactData;
        }
    }

    public GameObject ArtifactObj = null;

    public List<ArtifactMoveControl> ArtifactList = null;
    private List<int> m_DicControlKey = new List<int>();
    private Dictionary<int, List<ArtifactMoveControl>> m_DicControl = new Dictionary<int, List<ArtifactMoveControl>>();

    public delegate void ArtifactDelegate(ArtifactMoveControl go);

    /// <summary>
    /// 初始化
    /// </summary>
    public void Init(bool initModel = false)
    {
        // Each part is looked up before it is made, so calling Init again reuses the existing tree
        // instead of building a second one.
        if (!ArtifactObj)
        {
            ArtifactObj = new GameObject("ArtifactGameObj");
            ArtifactObj.layer = LayerMask.NameToLayer("UI");
        }
        Transform offset = ArtifactObj.transform.Find("Offset");
        if (!offset){
            offset = NGUITools.AddChild(ArtifactObj).transform;
            offset.name = "Offset";
        }
        offset.localPosition = new Vector3(-5000, -5001, 0);
        InitCamera(offset);

        InitList = offset.Find("Artifact");
        if (!InitList)
        {
            InitList = NGUITools.AddChild(offset.gameObject).transform;
            InitList.name = "Artifact";
        }

        // These values replace the field defaults and must be set before InitArtifactModel, which
        // places rows OffsetY apart and models OffsetX apart.
        SpeedRate = 100.0f;
        MoveSpeed = 10f;
        ActiveMoveSpeed = 100f;
        MinPosX = 0f;
        MaxPosX = 100f;

        OffsetY = 7f;
        OffsetX = 3.5f;
        if (initModel)
        {
            InitArtifactModel();
        }
    }
    private void InitCamera(Transform parent)
    {
        ArtifactCamera = parent.Find("Camera");
        if (!ArtifactCamera)
        {
            GameObject cameraObj = ResourceManager.InstantiateResource("Prefab/PostProcessing/PostProcessCamera") as GameObject;
            ArtifactCamera = cameraObj.transform;

            ArtifactCamera.parent = parent;
            ArtifactCamera.localPosition = Vector3.zero;
            ArtifactCamera.localEulerAngles = Vector3.zero;
            ArtifactCamera.localScale = Vector3.one;
            ArtifactCamera.name = "Camera";
        }
        // The height 1.47 is the base that Init(int,bool) and QuickMoveTo add to each row's
        // offset.
        ArtifactCamera.localPosition = new Vector3(0, 1.47f, -5.74f);
        ArtifactCamera.localRotation = Quaternion.Euler(5, 0, 0);

        ArtifactCamera.gameObject.AddComponent<PostProcessLayer>();

        Camera camera = ArtifactCamera.GetComponent<Camera>();
        if (camera == null)
        {
            camera = ArtifactCamera.gameObject.AddComponent<Camera>();
        }

        // Depth-only clearing keeps what lower-depth cameras drew, and depth 2 makes this camera
        // draw after them.
        camera.clearFlags = CameraClearFlags.Depth;
        camera.cullingMask = BitOperator.SetBitFlag(0, LayerMask.NameToLayer("UI"), true);
        camera.orthographic = false;
        camera.fieldOfView = 60;
        camera.farClipPlane = 50;
        camera.nearClipPlane = 0.3f;
        camera.depth = 2;
        camera.renderingPath = RenderingPath.UsePlayerSettings;
        camera.useOcclusionCulling = true;
        camera.allowHDR = true;
        camera.allowMSAA = false;
    }

    public void Update()
    {
        if (IsActive)
        {
            // Walking m_DicControlKey rather than the dictionary keeps the classes in the order
            // they were first met.
            if (m_DicControl == null) { return; }
            List<ArtifactMoveControl> List = null;
            for (int i = 0; i < m_DicControlKey.Count; i++)
            {
                List = m_DicControl[m_DicControlKey[i]];
                for (int n = 0; n < List.Count; n++)
                {
                    List[n].Update();
                }
            }
        }
    }
    public void LateUpdate()
    {
        if (IsActive)
        {
            UpdateCamera();
        }
    }
    /// <summary>
    /// ArtifactList stays null when the class has no controls, so later calls that need it return
    /// early. Needs InitArtifactModel to have filled m_DicControl.
    /// </summary>
    public void Init(int nClassId,bool isActive)
    {
        CurClassId = nClassId;
        ArtifactList = null;
        if(!m_DicControl.TryGetValue(nClassId,out ArtifactList))
        {
            return;
        }
        if (ArtifactList == null)
        {
            return;
        }
        ResetArtifactModel();
        CameraMoveTo(ArtifactList[0], true,isActive);

        Vector3 pos = ArtifactCamera.localPosition;
        // Matches the row height set in InitArtifactModel plus the camera's base height: with
        // OffsetY 7, class 3 gives -14 + 1.47 = -12.53.
        pos.y = -(nClassId - 1) * OffsetY + 1.47f;
        ArtifactCamera.localPosition = pos;

        // The camera may pan from just before the first model to just past the last one, whose x
        // is OffsetX times its position in the row.
        MinPosX = -1;
        MaxPosX = ArtifactList[ArtifactList.Count - 1].ArtifactObj.transform.localPosition.x + 1;
    }
    /// <summary>
    /// 快速移动到id
    /// </summary>
    /// <param name="nId"></param>
    public void QuickMoveTo(int nId)
    {
        Tab_ArtifactBase data = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(nId);
        if(data == null)
        {
            return;
        }
        ArtifactList = null;
        if (!m_DicControl.TryGetValue(data.Class, out ArtifactList))
        {
            return;
        }
        if (ArtifactList == null)
        {
            return;
        }
        // Unlike Init(int,bool), CurClassId is left as it was here.
        ResetArtifactModel();

        Vector3 pos = ArtifactCamera.localPosition;
        pos.y = -(data.Class - 1) * OffsetY + 1.47f;
        ArtifactCamera.localPosition = pos;

        MinPosX = -1;
        MaxPosX = ArtifactList[ArtifactList.Count - 1].ArtifactObj.transform.localPosition.x + 1;

        ArtifactMoveControl control = null;
        for (int i = 0; i < ArtifactList.Count; i++)
        {
            if(ArtifactList[i].m_DataId == nId)
            {
                control = ArtifactList[i];
                break;
            }
        }
        if(control != null)
        {
            // Snaps without firing the start delegate; if the id is not in the row, the camera
            // only changes height.
            CameraMoveTo(control, true, false);
        }
    }

    private void ResetArtifactModel()
    {
        ArtifactMoveControl move = null;
        List<ArtifactMoveControl> List = null;
        for (int i = 0; i < m_DicControlKey.Count; i++)
        {
            List = m_DicControl[m_DicControlKey[i]];
            for (int n = 0; n < List.Count; n++)
            {
                move = List[n];

                int id = move.m_DataId;
                // A model is shown in full color when it is activated and is not the one in
                // ShowArtifactId; otherwise its gray amount comes from the weapon progress below.
                bool isShowSpecial = ArtifactData.IsArtifactActivated(id) && (ArtifactData.ShowArtifactId != id);

                move.IsArtifactActivated = GameManager.gameManager.PlayerDataPool.ArtifactData.IsArtifactActivated(move.CurId);
                move.SetActiveMove(false);
                move.SetPosition(false); 
                if (isShowSpecial)
                {
                    move.SetGray(false, 0);
                }
                else
                {
                    Tab_GodWeaponBase weapon = DataInstance<Tab_GodWeaponBase>.Instance.GetDataById(move.CurId);
                    if (weapon == null)
                    {
                        // With no weapon row the model is fully grayed.
                        move.SetGray(true, 1);
                    }
                    else
                    {
                        if (GameManager.gameManager.PlayerDataPool.m_GodEngineryLvl[weapon.Order] > 0)
                        {
                            move.SetGray(false, 0);
                        }
                        else
                        {
                            Tab_GodWeaponLevel lvlData = DataInstance<Tab_GodWeaponLevel>.Instance.GetDataById(move.CurId * 10000);
                        
                            if(lvlData == null)
                            {
                                // Skips only the gray step; the move and position resets above
                                // still apply to this model.
                                continue;
                            }
                            // Gray share is the experience still missing: Exp 500 with 200 earned
                            // gives (500 - 200) / 500 = 0.6.
                            float percent = (float)(lvlData.Exp - GameManager.gameManager.PlayerDataPool.GodEngineryExp[weapon.Order]) / (float)lvlData.Exp;
                            move.SetGray(true, percent);
                        }
                    }
                }
            }
        }
    }

    public void ActiveMoveTo(int nId)
    {
        if (ArtifactList == null)
        {
            return;
        }
        ArtifactMoveControl control = GetArtifactMoveControl(nId);
        if (control == null)
        {
            return;
        }
        if (!control.ArtifactObj)
        {
            return;
        }
        CameraMoveTo(control, true, true);
        // Called after the camera move, so it applies to the target that OnMoveStart just set.
        control.SetPosition(false);//移动时隐藏其他武器 
    }
    private void InitArtifactModel()
    {
        int nIndex = 0;
        // Rows in the same class as this entry that have a higher Index are not shown: any
        // existing control for them is removed and they are skipped.
        Tab_ArtifactBase beginData = GetLadderBeginData();
        var dataList = DataInstance<Tab_ArtifactBase>.Instance.ListData;
        for (int i = 0; i < dataList.Count; i++)
        {
            Tab_ArtifactBase data = dataList[i];     
            List<ArtifactMoveControl> control = null; 
            if (!m_DicControl.TryGetValue(data.Class,out control))
            {
                control = new List<ArtifactMoveControl>();
                m_DicControl.Add(data.Class, control);
                m_DicControlKey.Add(data.Class);
            }
            if(beginData != null && beginData.Class == data.Class && data.Index > beginData.Index )
            {
                for (int m = 0; m < control.Count; m++)
                {
                    if(control[m].m_DataId == data.Id)
                    {
                        control.RemoveAt(m);
                    }
                }
                continue;
            }
            // When the control exists, id ends as its position in the list; a new control takes
            // the list's length. That position times OffsetX sets the model's x, so with 3.5 the
            // third model sits at 7.
            int id = 0;
            ArtifactMoveControl move = null;
            for (int m = 0; m < control.Count; m++)
            {
                if(control[m].m_DataId == data.Id)
                {
                    move = control[m];
                    break;
                }
                id++;
            }
            Tab_FakeObject fake = DataInstance<Tab_FakeObject>.Instance.GetDataById(data.FakeobjID);
            // Rows without a fake object or character model still get a class entry, but no
            // control or scene object.
            if (fake == null)
            {
                continue;
            }
            Tab_CharModel resData = DataInstance<Tab_CharModel>.Instance.GetDataById(fake.CharModelId);
            if (resData == null)
            {
                continue;
            }

            Transform classParent = InitList.Find(data.Class.ToString());
            if (classParent == null)
            {
                classParent = new GameObject(data.Class.ToString()).transform;
                nIndex = InitList.childCount;
                classParent.parent = InitList;
                classParent.localPosition = new Vector3(0, -OffsetY * (data.Class - 1), 0);
                classParent.localRotation = Quaternion.identity;
                classParent.localScale = Vector3.one;
                classParent.gameObject.layer = InitList.gameObject.layer;
            }

            if (move == null)
            {
                id = control.Count;
                move = new ArtifactMoveControl();
                move.m_DataId = data.Id;
                control.Add(move);
            }
            Transform cur = classParent.Find(data.Id.ToString());
            if (!cur)
            {
                cur = new GameObject(data.Id.ToString()).transform;
                cur.parent = classParent;
                cur.localPosition = new Vector3(OffsetX * id, 0, 0);
                cur.localRotation = Quaternion.identity;
                cur.localScale = Vector3.one;
                cur.gameObject.layer = classParent.gameObject.layer;
            }
            // The model is loaded only while the control has none, so a second run over the table
            // loads nothing again.
            if (!move.ModelObj)
            {
                move.ArtifactObj = cur.gameObject;
                move.Init(data.Id);
                ObjManager.ReloadArtifactModel(cur.gameObject, resData.ResPath, data,move);
            }
        }
    }
    private Tab_ArtifactBase GetLadderBeginData()
    {       
        int nId = 0;
        // Odd months use DIdShenQi and even months SIdShenQi from the first ladder row.
        int nMonth = ServerTimeHelper.GetCurDateTime().Month;

        Tab_Ladder data = System.Linq.Enumerable.First(DataInstance<Tab_Ladder>.Instance.ListData);
        if (data == null)
        {
            return null;
        }

        if (nMonth % 2 == 1)
        {
            nId = data.DIdShenQi;
        }
        else
        {
            nId = data.SIdShenQi;
        }
        return DataInstance<Tab_ArtifactBase>.Instance.GetDataById(nId);
    }
    public void SetCameraPosX(float x)
    {
        Vector3 curpos = ArtifactCamera.localPosition;
        // The drag value is reversed and scaled: with SpeedRate 100, a value of 200 moves the
        // camera 2 units left, then it is held between MinPosX and MaxPosX.
        curpos.x += -x / SpeedRate;
        if (curpos.x > MaxPosX)
        {
            curpos.x = MaxPosX;
        }
        else if (curpos.x < MinPosX)
        {
            curpos.x = MinPosX;
        }
        ArtifactCamera.localPosition = curpos;

        // The delegate gets the model chosen before the drag, since dragging does not change
        // Target.
        if (!IsStartMove)
        {
            if (OnDelMoveStart != null)
            {
                OnDelMoveStart(Target);
            }
            IsStartMove = true;
        }
    }
    public void SetDel(ArtifactDelegate start, ArtifactDelegate end)
    {
        OnDelMoveStart = start;
        OnDelMoveEnd = end;
    }
    public void AutoMoveCamera()
    {
        // Glides to whichever model is closest to the camera now; ArtifactList must already be
        // set.
        CameraMoveTo(FindNearestTargetId(),false,false);
    }
    //同步移动目标摄像机位置
    private void UpdateCamera()
    {
        if (ArtifactCamera == null)
        {
            return;
        }
        if (IsCameraMoving)
        {
            float curposx = MoveSpeed * MoveDir * Time.deltaTime;
            Vector3 curpos = ArtifactCamera.localPosition;
            // subresult is where the camera would be after this step, minus the target. Moving
            // right from 0 toward 3.5 at speed 10 with a 0.02 s frame gives a step of 0.2 and
            // subresult -3.3, so the move goes on.
            float subresult = curpos.x + curposx - MoveTargetX;
            float flag = subresult > 0 ? 1 : -1;
            // Stops when within 0.01 or when this step would pass the target, whose sign then
            // matches MoveDir, and puts the camera exactly on the target.
            if (Mathf.Abs(subresult) <= 0.01f || flag * MoveDir > 0)
            {
                IsCameraMoving = false;
                curpos.x = MoveTargetX;
                OnMoveEnd();
            }
            else
            {
                curpos.x = curpos.x + curposx;
            }
            ArtifactCamera.localPosition = curpos;
        }
    }
    private ArtifactMoveControl FindNearestTargetId()
    {
        if (ArtifactCamera == null)
        {
            return null;
        }
        ArtifactMoveControl artifact = null;

        int id = -1;
        float mindis = -1;
        for (var i = 0; i < ArtifactList.Count; i++)
        {
            var item = ArtifactList[i];
            if (item.ArtifactObj)
            {
                var cur = item.ArtifactObj.transform;
                float dis = Mathf.Abs(ArtifactCamera.localPosition.x - cur.localPosition.x);
                // mindis starts at -1 so the first model that has an object is always taken; null
                // is returned if none has one.
                if (mindis < 0 || mindis > dis)
                {
                    artifact = item;
                    mindis = dis;
                }
            }
        }
        return artifact;
    }

    public void CameraMoveTo(int nId)
    {
        ArtifactMoveControl dataTarget = GetArtifactMoveControl(nId);
        CameraMoveTo(dataTarget, false, false);
    }
    public void CameraMoveTo(ArtifactMoveControl target, bool isQuick = false,bool isActive = false)
    {
        if (ArtifactCamera == null)
        {
            return;
        }
        if (target == null)
        {
            return;
        }
        if (!target.ArtifactObj)
        {
            return;
        }
        Transform dataObj = target.ArtifactObj.transform;
        if (dataObj == null)
        {
            return;
        }
        // A snap calls OnMoveEnd, and with it the end delegate, but never the start delegate.
        if (isQuick)
        {
            Vector3 pos = ArtifactCamera.localPosition;
            pos.x = dataObj.localPosition.x;
            ArtifactCamera.localPosition = pos;

            OnMoveStart(target,isActive);            
            MoveTargetX = dataObj.localPosition.x;
            OnMoveEnd();
        }
        else
        {
            IsCameraMoving = true;
            MoveTargetX = dataObj.localPosition.x;
            // Direction is fixed here, and UpdateCamera relies on it to tell when the target has
            // been passed.
            MoveDir = ArtifactCamera.localPosition.x > MoveTargetX ? -1 : 1;
            OnMoveStart(target, isActive);
            if (!IsStartMove)
            {
                if (OnDelMoveStart != null)
                {
                    // Called after OnMoveStart, so the delegate receives the new target.
                    OnDelMoveStart(Target);
                }
                IsStartMove = true;
            }
        }
    }
    private void OnMoveStart(ArtifactMoveControl target,bool isActive)
    {
        if(Target !=null)
        {
            // The previous target gets its model state back before the new one takes over; a new
            // target keeps its state only when the move is an activation.
            Target.SetModelState(true);
        }
        Target = target;
        if (Target != null)
        {
            if (!isActive)
            {
                Target.SetModelState(false);
            }
        }
    }
    private void OnMoveEnd()
    {
        IsStartMove = false;
        if (OnDelMoveEnd != null)
        {
            OnDelMoveEnd(Target);
        }
    }
    /// <summary>
    /// 开始激活
    /// </summary>
    public bool StartActive()
    {
        // Starts activation on the current target only after its control reports it is set up; the
        // return value says whether it began.
        if (Target != null)
        {
            var data = Target;
            if (data != null)
            {
                if (data.IsInited)
                {
                    data.StartActive();
                    return true;
                }
            }
        }
        return false;
    }


    public void SetGray(bool bGray)
    {
        if (Target != null)
        {
            if (bGray)
            {
                Tab_GodWeaponBase weapon = DataInstance<Tab_GodWeaponBase>.Instance.GetDataById(Target.CurId);
                if (weapon == null)
                {
                    Target.SetGray(true, 1);
                }
                else
                {
                    if (GameManager.gameManager.PlayerDataPool.m_GodEngineryLvl[weapon.Order] > 0)
                    {
                        Target.SetGray(false, 0);
                    }
                    else
                    {
                        Tab_GodWeaponLevel lvlData = DataInstance<Tab_GodWeaponLevel>.Instance.GetDataById(Target.CurId * 10000);
                        if (lvlData == null)
                        {
                            return;
                        }
                        // Same gray share as in ResetArtifactModel, but applied only to the
                        // current target.
                        float percent = (float)(lvlData.Exp - GameManager.gameManager.PlayerDataPool.m_GodEngineryExp[weapon.Order]) / (float)lvlData.Exp;
                        Target.SetGray(true, percent);
                    }
                }
            }
            else
            {
                Target.SetGray(false, 0);
            }
        }
    }
    /// <summary>
    /// nExId为当前激活变灰的id，bDisappear表示：闪光特效出现后所有模型恢复正常状态，激活特效出现前置为灰
    /// </summary>
    /// <param name="nExId"></param>
    /// <param name="bDisappear"></param>
    public void SetModelDisappear(int nExId,bool bDisappear)
    {
        // Ids missing from the artifact table change nothing.
        Tab_ArtifactBase base1 = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(nExId);
        if (base1 == null)
        {
            return;
        }
        List<ArtifactMoveControl> List = null;
        for (int i = 0; i < m_DicControlKey.Count; i++)
        {
            List = m_DicControl[m_DicControlKey[i]];
            for (int n = 0; n < List.Count; n++)
            {
                    // Every other model refreshes its activation flag and gets SetActiveMove; only
                    // the model with nExId gets SetEffectDisappear.
                    if (List[n].CurId != nExId)
                    {
                        List[n].IsArtifactActivated = GameManager.gameManager.PlayerDataPool.ArtifactData.IsArtifactActivated(List[n].CurId);
                        List[n].SetActiveMove(bDisappear);
                    }
                    else if(List[n].CurId == nExId)
                    {
                        List[n].SetEffectDisappear(bDisappear);
                    }
            }
        }
    }
    public void SetModelActive(int nId)
    {
        Tab_ArtifactBase base1 = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(nId);
        if (base1 == null)
        {
            return;
        }
        ArtifactMoveControl control = GetArtifactMoveControl(nId);
        if (control == null) 
        {
            return;
        }
        if (!control.ArtifactObj)
        {
            return;
        }
        control.SetUnLockMove();
    }
    public void SetObjActive()
    {
        // Turning IsActive on is what lets Update and LateUpdate do their work.
        IsActive = true;
        ArtifactObj.SetActive(true);
        List<ArtifactMoveControl> List = null;
        for (int i = 0; i < m_DicControlKey.Count; i++)
        {
            List = m_DicControl[m_DicControlKey[i]];
            for (int n = 0; n < List.Count; n++)
            {
                List[n].ChangeAnima();
            }
        }  
    }
    public ArtifactMoveControl GetArtifactMoveControl(int nId)
    {
        // The table row gives the class so only that class's list is searched; null comes back for
        // an unknown id, a class never built, or a row left out by the filter.
        Tab_ArtifactBase base1 = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(nId);
        if (base1 == null)
        {
            return null;
        }
        List<ArtifactMoveControl> List = null;
        if (!m_DicControl.TryGetValue(base1.Class, out List))
        {
            return null;
        }
        for (int i = 0; i < List.Count; i++ )
        {
            if(nId == List[i].m_DataId)
                return List[i];
        }
        return null;
    }
}
