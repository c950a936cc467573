/*
 * Runs the matching wait room. Awake binds widgets, builds a pool of 20 tip indices, registers the
 * room-update and stop-sound events and loads a display model; its load callback parents the main
 * camera to a node inside that model. Server room updates show the head count. The first
 * non-success update starts a 60-second waiting countdown, and the first success update replaces
 * it with a nine-step success countdown of effects and tweens. Tips rotate on a repeating timer
 * unless one was clicked recently. OnDestroy unregisters, removes all three timers and gives the
 * camera back to the player.
 */
using Games.GlobeDefine;
using Games.LogicObj;
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class ChickenLittleWaitRoom : ComponentBase
{
    private UILabel m_tips;
    private UILabel m_roomCount;
    private UILabel m_countDown;

    private UnityEngine.GameObject m_matching;
    private UnityEngine.GameObject m_panelEffectRoot;
    private UnityEngine.GameObject m_matchSuccessEffectRoot;
    private UnityEngine.GameObject m_successCountDownGo;

    private TweenScale m_state1Scale;
    private TweenAlpha m_state1Alpha;
    private TweenScale m_state2Scale;
    private TweenAlpha m_state2Alpha;
    private UILabel m_state1Label;
    private UILabel m_state2Label;

    private int timerId;
    private int countTimerId;
    private int countDownTimerId;

    /// <summary>
    /// Match start time taken from the first non-success update; CountTime measures elapsed waiting
    /// against it.
    /// </summary>
    private DateTime m_matchTime;
    /// <summary>
    /// Steps left in the success countdown, from 9 down to 0.
    /// </summary>
    private int m_countDownTime;

    /// <summary>
    /// m_tipsList is the fixed pool 0..19; m_cacheTipsList holds the indices not yet drawn in the
    /// current round.
    /// </summary>
    private List<int> m_tipsList = new List<int>();
    private List<int> m_cacheTipsList = new List<int>();
    private const int m_tipsCount = 20;

    private Camera _camera = null;

    private float fieldOfView = 0.0f;

    private bool m_isShowCountTime = false;
    private bool m_isSuccess = false;

    private Games.FakeObject.FakeObject m_Fakeobj;

    /// <summary>
    /// Time.time of the last tip click; UpdateTips holds off for 5 seconds after it.
    /// </summary>
    private float m_clickTime = 0.0f;

    private Transform m_cameraMoveRoot;
    /// <summary>
    /// Game objects 0, 2, 3, 4, 5 and 6 and labels 0, 1, 2, 4 and 5 are bound by position. Objects
    /// 4 and 5 must each carry both a TweenScale and a TweenAlpha. Button 0 is the tip area.
    /// </summary>
    private void GetAttr()
    {
        AttributeList attrList = GetAttrList();
        this.m_matching = attrList.m_lstGameObj[0];
        this.m_panelEffectRoot = attrList.m_lstGameObj[2];
        this.m_matchSuccessEffectRoot = attrList.m_lstGameObj[3];
        this.m_state1Scale = attrList.m_lstGameObj[4].GetComponent<TweenScale>();
        this.m_state1Alpha = attrList.m_lstGameObj[4].GetComponent<TweenAlpha>();

        this.m_state2Scale = attrList.m_lstGameObj[5].GetComponent<TweenScale>();
        this.m_state2Alpha = attrList.m_lstGameObj[5].GetComponent<TweenAlpha>();

        this.m_successCountDownGo = attrList.m_lstGameObj[6];
        
        List<UILabel> listLabel = attrList.m_lstLabel;
        this.m_tips = listLabel[0];
        this.m_roomCount = listLabel[1];
        this.m_countDown = listLabel[2];

        this.m_state1Label = listLabel[4];
        this.m_state2Label = listLabel[5];
        List<UIButton> listUIButton = attrList.m_lstUIButton;
        listUIButton[0].onClick.Add(new EventDelegate(this.OnClickTips));
    }

    /// <summary>
    /// The cache starts as a full copy of the pool, so the first GetRandom draws from all 20 tips.
    /// </summary>
    public override void Awake()
    {
        this.GetAttr();
        this.m_tipsList.Clear();
        this.m_cacheTipsList.Clear();
        for (int i = 0; i < m_tipsCount; i++)
        {
            this.m_tipsList.Add(i);
        }
        this.m_cacheTipsList.AddRange(this.m_tipsList);
        this.HandlerOnEnable();
        this.InitPanel();
    }

    private void HandlerOnEnable()
    {
        CEventManager.Instance.RegisterEvent<int, int, bool, long>(EEventType.Event_UpdateChickenLittleWaitRoomNum, this.UpdateRoomNum);
        CEventManager.Instance.RegisterEvent(EEventType.Event_StopChickenFittleMatchSound, this.StopMatchSound);
    }


    public override void OnDestroy()
    {
        CEventManager.Instance.UnRegisterEvent<int, int, bool, long>(EEventType.Event_UpdateChickenLittleWaitRoomNum, this.UpdateRoomNum);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_StopChickenFittleMatchSound, this.StopMatchSound);
        this.m_isShowCountTime = false;
        this.m_isSuccess = false;
        CheckAndRemoveTimer(timerId);
        CheckAndRemoveTimer(countTimerId);
        CheckAndRemoveTimer(countDownTimerId);
        this.DestoryFakeObj();
    }

    /// <summary>
    /// Walks the fake object's animation chain with a null check at each link. If effect 530000 is
    /// found, only its sound is removed; the effect itself stays.
    /// </summary>
    public void StopMatchSound()
    {
        if(this.m_Fakeobj != null)
        {
            if(this.m_Fakeobj.ObjAnim != null)
            {
                if(this.m_Fakeobj.ObjAnim.AnimLogic != null)
                {
                    if(this.m_Fakeobj.ObjAnim.AnimLogic.ObjEffectLogic != null)
                    {
                        FXController fX = m_Fakeobj.ObjAnim.AnimLogic.ObjEffectLogic.GetTargetEffectIdFx(530000,-1,null);
                        if(fX != null)
                        {
                            fX.DestroySoundOfFx();
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Restoring the camera needs both the main player and a camera captured by
    /// OnFakeObjModelFinish; if the model never loaded, only SetCameraOnPlayerBehindNormal runs.
    /// The saved field of view, parent, lock and target are all undone before the fake object is
    /// hidden and removed from the scene helper.
    /// </summary>
    private void DestoryFakeObj()
    {
        if (CameraLogic.Instance != null)
        {
            Obj_MainPlayer mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
            if (mainPlayer != null && _camera != null)
            {
                _camera.fieldOfView = fieldOfView;
                _camera.gameObject.transform.parent = null;
                CameraLogic.Instance.IsCameraMoving = false;
                CameraLogic.Instance.SetUnlockTime(0.0f);
                CameraLogic.Instance.m_bIsLock = false;
                CameraLogic.Instance.SetTarget(mainPlayer.ObjTransform);
                CameraLogic.Instance.ResetCameraPosition(mainPlayer.ObjTransform.position,true,7.0f);
            }

            CameraLogic.SetCameraOnPlayerBehindNormal();
        }

        if(m_Fakeobj != null)
        {
            m_Fakeobj.HideFakeObj();
            GameManager.gameManager.ActiveScene.FakeObjHelper.RemoveFakeObj(m_Fakeobj);
            m_Fakeobj = null;
        }
    }
  

    private void InitPanel()
    {
        this.InitFakeObj();
        this.m_matching.gameObject.SetActive(true);
        this.m_successCountDownGo.SetActive(false);
        this.m_countDown.gameObject.SetActive(true);
        timerId = CreateAndAddTimer(0.0f, 10.0f, -1, false, this.UpdateTips, null);
    }

    /// <summary>
    /// A new fake object is created per panel; the camera takeover happens later in the load
    /// callback, not here.
    /// </summary>
    private void InitFakeObj()
    {
        m_Fakeobj = new Games.FakeObject.FakeObject();
        this.CreateFakeObj();
    }

    /// <summary>
    /// Saves the current field of view for DestoryFakeObj and sets it to 30. It then parents the
    /// main camera under the model's Point002 node with an identity local transform, so the camera
    /// follows that node. The camera logic is locked with an unlock time 65 seconds ahead. If the
    /// fake object was removed before loading finished, nothing is changed.
    /// </summary>
    private void OnFakeObjModelFinish(string modelName, UnityEngine.GameObject resObj, object param1, object param2, object param3 = null)
    {
        if (CameraLogic.Instance != null)
        {
            if (m_Fakeobj != null && m_Fakeobj.FakeObjModel != null)
            {
                CameraLogic.Instance.IsCameraMoving = true;
                _camera = GameManager.gameManager.ActiveScene.MainCamera.GetComponent<Camera>();
                this.fieldOfView = _camera.fieldOfView;
                _camera.fieldOfView = 30.0f;
               
                this.m_cameraMoveRoot = resObj.transform.Find("dazuozhan_ui_01_cam/Point002");
                Transform tempTransform = _camera.gameObject.transform;

                tempTransform.transform.parent = m_cameraMoveRoot;
                tempTransform.localPosition = Vector3.zero;
                tempTransform.localRotation = Quaternion.identity;
                tempTransform.localScale = Vector3.one;

                CameraLogic.Instance.m_bIsLock = true;
                CameraLogic.Instance.SetUnlockTime(Time.time + 65.0f);
            }
        }
    }


    private void CreateFakeObj()
    {
        m_Fakeobj.initFakeObject(31000, GameManager.gameManager.ActiveScene.FakeObjTrans, GameDefine_Globe.EFakeObjType.MainPlayer, -1, -1, -1, -1, -1, -1, -1, EFakeObjActivityAvatarType.Type_UIShow, OnFakeObjModelFinish, null, -1, -1, Games.FakeObject.MODEL_BG_TYPE.NONE, Games.FakeObject.RENDER_MODE.RDTEX, Games.FakeObject.ROTATE_TYPE.NONE);
    }
   
    /// <summary>
    /// The room count updates on every call. m_isSuccess lets success be handled only once: the
    /// waiting timer is removed and a countdown from 9 starts. Non-success updates start the
    /// waiting timer only the first time, and the match times they carry later are ignored.
    /// </summary>
    private void UpdateRoomNum(int roomNum, int maxNum, bool isMatchSuccess, long matchTime)
    {
        this.m_roomCount.text = StrDictionary.GetClientDictionaryString(152046,roomNum,maxNum);
        if(isMatchSuccess)
        {
            if (this.m_isSuccess) return;
            this.m_isSuccess = true;
            this.m_matching.gameObject.SetActive(false);
            this.m_countDown.gameObject.SetActive(false);
            this.RemoveTimer(this.countTimerId);
            this.m_countDownTime = 9;
            this.countDownTimerId = CreateAndAddTimer(0.0f, 1.0f, -1, false, CountDownTime, null);
        }
        else
        {
            if(!this.m_isShowCountTime)
            {
                this.m_isShowCountTime = true;
                // Ticks are 100 ns, so multiplying by 10000 reads matchTime as milliseconds from
                // DateTime's zero point.
                this.m_matchTime = new DateTime(matchTime * 10000);
                this.countTimerId = CreateAndAddTimer(0.0f, 1.0f, -1, false, CountTime, null);
            }
        }
    }


    /// <summary>
    /// The value is read before it is decremented. At 9 the success effect spawns, 8 shows nothing
    /// new, and 7 fills both labels and shows the countdown. From 6 down to 1 both tweens replay
    /// from the start, and at 0 the timer is removed and the countdown objects hidden. Across
    /// consecutive calls the shown numbers run 7, 6, down to 1.
    /// </summary>
    private void CountDownTime(object o)
    {
        if (this.m_countDownTime <= 0)
        {
            this.RemoveTimer(this.countDownTimerId);
            this.m_successCountDownGo.SetActive(false);
            this.m_countDown.gameObject.SetActive(false);
            return;
        }

        if (this.m_countDownTime == 9)
        {
            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_XJKP_ppcg_01", this.m_panelEffectRoot, 0, "ppcg", 1000, null, false);
        }else if(this.m_countDownTime == 7)
        {
            this.m_state1Label.text = this.m_countDownTime.ToString();
            this.m_state2Label.text = this.m_countDownTime.ToString();
            this.m_successCountDownGo.SetActive(true);

        }else if(this.m_countDownTime < 7)
        {
            this.m_state1Label.text = this.m_countDownTime.ToString();
            this.m_state2Label.text = this.m_countDownTime.ToString();
            this.m_state1Alpha.ResetToBeginning();
            this.m_state1Scale.ResetToBeginning();
            this.m_state2Alpha.ResetToBeginning();
            this.m_state2Scale.ResetToBeginning();

            this.m_state1Alpha.PlayForward();
            this.m_state1Scale.PlayForward();
            this.m_state2Alpha.PlayForward();
            this.m_state2Scale.PlayForward();

            // Turning the root off and on again re-runs the enable-time behaviour of its contents
            // for every shown number.
            this.m_matchSuccessEffectRoot.SetActive(false);
            this.m_matchSuccessEffectRoot.SetActive(true);
        }


        this.m_countDownTime--;
    }

    /// <summary>
    /// Left time is 60 minus the whole elapsed seconds, padded to two digits after "00：". For
    /// example, 52.4 s elapsed gives 7 and "00：07" with the second color tag, which applies from 10
    /// down. Past 60 s the timer is removed and the label hidden.
    /// </summary>
    private void CountTime(object o)
    {
        TimeSpan diffTimeSpan = ServerTimeHelper.GetCurDateTime() - this.m_matchTime;
        if (diffTimeSpan.TotalSeconds > 60)
        {
            this.RemoveTimer(this.countTimerId);
            this.m_countDown.gameObject.SetActive(false);
            return;
        }

        int leftTime = 60 - (int)diffTimeSpan.TotalSeconds;

        StringBuilder stringbuilder = MyStrBuilder.Get();
        if (leftTime > 10)
        {
            stringbuilder.Append("[FFEAC5]");
        }
        else
        {
            stringbuilder.Append("[F93F4C]");
        }
        
        stringbuilder.Append("00：");
        if (leftTime < 10)
        {
            stringbuilder.Append("0");
        }
        stringbuilder.Append(leftTime);
        string leftTimeText = stringbuilder.ToString();

        MyStrBuilder.Recycle(stringbuilder);

        this.m_countDown.text = leftTimeText;

    }

    /// <summary>
    /// A tip clicked within the last 5 seconds is not replaced by the timer.
    /// </summary>
    private void UpdateTips(object o)
    {
        if(Time.time - this.m_clickTime <= 5.0f)
        {
            return;
        }
        this.m_tips.text = StrDictionary.GetClientDictionaryString(152041, StrDictionary.GetClientDictionaryString(152900 + this.GetRandom()));
    }

    private void OnClickTips()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);
        this.m_clickTime = Time.time;
        this.m_tips.text = StrDictionary.GetClientDictionaryString(152041, StrDictionary.GetClientDictionaryString(152900 + this.GetRandom()));
    }

    /// <summary>
    /// Draws without repetition: each index is removed once picked, and the cache is refilled only
    /// when empty, so all 20 tips show once before a new round starts. The caller adds the returned
    /// index to 152900 to get the tip string.
    /// </summary>
    public int GetRandom()
    {
        if(this.m_cacheTipsList.Count <= 0)
        {
            this.m_cacheTipsList.AddRange(this.m_tipsList);
        }

        int nIdx = UnityEngine.Random.Range(0,this.m_cacheTipsList.Count);
        int value = this.m_cacheTipsList[nIdx];
        this.m_cacheTipsList.Remove(value);

        return value;
    }


}
