/*
 * Runs a pillar's hidden, shown and rising states. Init must be called first because Start
 * dereferences the stored objects. Start reads a mission data value and maps it to a state. The
 * rising event registered in OnEnable can also start the rise, which runs a coroutine: it closes
 * the UI, plays a sound, moves the main camera onto a rig at the pillar and spawns effects. After
 * a fixed wait it restores the camera, sends a jump message to the server and resumes mission path
 * search.
 */
using Games.LogicObj;
using Shark;
using System.Collections;
using UnityEngine;

public class PillarLogicHelper
{
    public GameObject m_TargetObj;

    private GameObject m_SelfObj;

    private float m_Time1 = 0.0f;
    private float m_Time2 = 0.7f;
    private float m_Time3 = 0.7f;

    public GameObject m_Effect01;
    public GameObject m_Effect02;
    public GameObject m_Effect03;
    public GameObject m_EffectAni;

    /// <summary>
    /// Filled in Start with the first three children of m_TargetObj, each the anchor for one
    /// effect; a slot left null makes Rising skip its effect.
    /// </summary>
    private Transform[] targetObjs = new Transform[3];
    private Animator m_Ani = null;

    // 相机
    private Camera _camera = null;
    /// <summary>
    /// Holds the camera's field of view from before Rising forces it to 30, so the same value can
    /// be put back after the wait.
    /// </summary>
    private float fieldOfView = 0f;

    

    /// <summary>
    /// Only stores references. Start later calls GetComponent on selfObj and reads targetObj's
    /// transform, so this must run before Start.
    /// </summary>
    public void Init(GameObject effect1, GameObject effect2, GameObject effect3, GameObject aniObj, GameObject selfObj, GameObject targetObj)
    {

        this.m_Effect01 = effect1;
        this.m_Effect02 = effect2;
        this.m_Effect03 = effect3;
        this.m_EffectAni = aniObj;
        this.m_SelfObj = selfObj;
        this.m_TargetObj = targetObj;
        

    }

    public void OnEnable()
    {

        // Paired with the unregistration in OnDisable, so StartRising fires only while this helper
        // is enabled.
        CEventManager.Instance.RegisterEvent(EEventType.Event_Pillar_Rising, StartRising);
    }

    private string m_AniName = "2_CJ_WSTY_tiaotai_ani";
    


    public void Start()
    {
        // The animator is switched off at once and switched back on in Rising, so the pillar's
        // animation starts only when the rise begins.
        m_Ani = m_SelfObj.GetComponent<Animator>();
        if (m_Ani != null)
        {
            m_Ani.enabled = false;
        }

        Transform root = m_TargetObj.transform;

        // Slots are filled only when all three children exist; a target with two children leaves
        // every slot null and spawns none of the three child effects.
        if (root.childCount >= 3)
        {
            targetObjs[0] = root.GetChild(0);
            targetObjs[1] = root.GetChild(1);
            targetObjs[2] = root.GetChild(2);
        }

        // The stored mission value picks the starting state. A value other than 0, 1 or 2 changes
        // nothing.
        int stateFrom = GameManager.Instance.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMissDataId_SpellHideState_17_2);

        SetState(stateFrom);
    }

    public void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_Pillar_Rising, StartRising);
    }


    private void SetState(int state)
    {
        // 0 hides the target, 1 shows it and puts the self object at the world origin, and 2 shows
        // it and starts the rise.
        switch (state)
        {
            case 0:
                HideState();
                break;
            case 1:
                EndState();
                break;
            case 2:
                RisingState();
                break;
        }
    }

    private void HideState()
    {
        HideOrShow(false);
    }

    private void StartRising()
    {   
        SetState(2);
    }


    private void RisingState()
    {
        HideOrShow(true);

        // This class does not derive from MonoBehaviour, so the coroutine runs on
        // StartCoroutineManager.inst.
        StartCoroutineManager.inst.StartCoroutine(Rising());

    }

    IEnumerator Rising()
    {
        UIManager.CloseAllTipUI();
        UIManager.Instance().CloseAllPopUI();
        UIManager.CloseMainUI();

        Singleton<DialogCore>.Instance.IsShow = false;

        CEventManager.Instance.FireEvent(EEventType.Event_CloseOrOpenNpcPaoPaoRoot, false);
        

        // 动画
        if(m_Ani != null)
        {
            m_Ani.enabled = true;
        }

        // Integer division groups MenPai in tens: 23 / 10 gives 2, which plays 30023. Group 3
        // picks its sound by whether Sex equals 1, and any other group plays no sound.
        if (GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10 == 1)
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(30022);
        }
        else if (GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10 == 2)
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(30023);
        }
        else if(GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10 == 3)
        {
            if(GameManager.gameManager.PlayerDataPool.AttrData.Sex == 1)
            {
                GameManager.gameManager.SoundManager.PlaySoundEffect(30031);
            }
            else
            {
                GameManager.gameManager.SoundManager.PlaySoundEffect(30131);
            }
        }


        // 停止自动导航
        GameManager.gameManager.AutoSearch.Stop();

        // 播放抬起的特效

        
        _camera = Camera.main;
        fieldOfView = _camera.fieldOfView;

        CameraLogic.Instance.IsJumping = true;

        // 通知隐藏战斗中得技能按钮
        CEventManager.Instance.FireEvent(EEventType.Event_BigSkillShowTime, false);

        _camera.fieldOfView = 30f;

        // An existing rig is reused only if the parent and both children are found by name.
        // Otherwise three new unparented objects are created and linked below.
        GameObject cameraAnimationParent = GameObject.Find("cameraAnimationParent");

        Transform cameraAnimationTransform1 = null;
        Transform cameraAnimationTransform2 = null;
        if (cameraAnimationParent != null)
        {
            cameraAnimationTransform1 = cameraAnimationParent.transform.Find("cameraAnimation1");
            cameraAnimationTransform2 = cameraAnimationParent.transform.Find("cameraAnimation1/cameraAnimation2");
        }

        GameObject lookatParent;
        GameObject cameraAnimation01;
        GameObject cameraAnimation02;
        // 摄像机的位置
        if (cameraAnimationParent != null && cameraAnimationTransform1 != null && cameraAnimationTransform2 != null)
        {
            lookatParent = cameraAnimationParent;
            cameraAnimation01 = cameraAnimationTransform1.gameObject;
            cameraAnimation02 = cameraAnimationTransform2.gameObject;
        }
        else
        {
            lookatParent = new GameObject();
            lookatParent.name = "cameraAnimationParent";

            cameraAnimation01 = new GameObject();
            cameraAnimation01.name = "cameraAnimation1";

            cameraAnimation02 = new GameObject();
            cameraAnimation02.name = "cameraAnimation2";
        }
        // The rig root copies the self object's position, rotation and scale, so the fixed local
        // offsets below place the camera relative to the pillar.
        lookatParent.transform.position = m_SelfObj.transform.position;
        lookatParent.transform.localRotation = Quaternion.Euler(m_SelfObj.transform.localEulerAngles.x, m_SelfObj.transform.localEulerAngles.y,
            m_SelfObj.transform.localEulerAngles.z);
        lookatParent.transform.localScale = m_SelfObj.transform.localScale;
        // 父对象
        cameraAnimation01.transform.parent = lookatParent.transform;
        // 设置位置
        cameraAnimation01.transform.localPosition = new Vector3(78f, 165f, 110f); 
        // 设置角度
        cameraAnimation01.transform.localRotation = Quaternion.Euler(-40, -153, -5);
        cameraAnimation01.transform.localScale = Vector3.zero;
        // 摄像机的位置
        cameraAnimation02.transform.parent = cameraAnimation01.transform;
        cameraAnimation02.transform.localPosition = Vector3.zero;
        // 设置角度
        cameraAnimation02.transform.localRotation = Quaternion.Euler(0, 180, 0);
        cameraAnimation02.transform.localScale = Vector3.zero;

        Transform cameraTransform = _camera.gameObject.transform;
        // With zero local position and identity rotation, the camera takes the exact pose of
        // cameraAnimation2 for as long as it stays parented.
        cameraTransform.transform.parent = cameraAnimation02.transform;
        cameraTransform.localPosition = Vector3.zero;
        cameraTransform.localRotation = Quaternion.identity;
        cameraTransform.localScale = Vector3.one;

        // This lock is held for the whole 2.75-second sequence and cleared after the wait.
        CameraLogic.Instance.m_bIsLock = true;

        if (m_Effect01 != null && targetObjs[0] != null)
        {
            GameObject.Instantiate(m_Effect01, targetObjs[0]);
        }

        if (m_Effect02 != null && targetObjs[1] != null)
        {
            GameObject.Instantiate(m_Effect02, targetObjs[1]);
        }

        if (m_Effect03 != null && targetObjs[2] != null)
        {
            GameObject.Instantiate(m_Effect03, targetObjs[2]);
        }

        if(m_EffectAni != null && m_TargetObj)
        {
            GameObject.Instantiate(m_EffectAni, m_TargetObj.transform);
        }


        // Sets how long the sequence lasts. The NPC bubble root, field of view, camera parent and
        // lock are only restored after this wait.
        yield return new WaitForSeconds(2.75f);

        CEventManager.Instance.FireEvent(EEventType.Event_CloseOrOpenNpcPaoPaoRoot, true);

        // 恢复
        _camera.fieldOfView = fieldOfView;
        // Setting parent to null keeps the camera's world pose, so it stays where the rig left it.
        _camera.gameObject.transform.parent = null;

        CameraLogic.Instance.m_bIsLock = false;


        // 向服务器发送消息包
        CG_PlayJump_Ask vMsg = new CG_PlayJump_Ask();
        //国战请不要更改这条协议的内容
        NetworkSystem.Instance.SendMessage(vMsg);

        // Restarts path search on the main mission after AutoSearch was stopped earlier in this
        // coroutine.
        GameManager.gameManager.MissionManager.OnMainMissionPathSearch();      

    }

    private void EndState()
    {
        HideOrShow(true);
        // The end state puts the self object at the world origin, not at its scene position.
        m_SelfObj.transform.position = UnityEngine.Vector3.zero;
    }


    private void HideOrShow(bool bShow)
    {
        // Returns early so SetActive is called only when the active state actually changes.
        if (m_TargetObj.activeSelf == bShow) { return; }
        m_TargetObj.SetActive(bShow);
    }

}
