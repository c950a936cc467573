/*
 * Drives one button in the pose grid. Init shows the pose's name and icon, marks the pose locked
 * when the main player has not unlocked it, routes the button's clicks through the owning
 * PoseUILogic and starts the cooldown mask. Every item reads the same cooldown entry, 202, from
 * the player's data pool. So every unlocked item shows one shared cooldown, which Update drains
 * each frame until it ends.
 */
using UnityEngine;

public class PoseItem : ComponentBase
{
    public UILabel m_PoseName;
    public UISprite m_PoseIcon;
    public UISprite m_Mask;
    public UISprite m_CDIcon;
    public UISprite m_LockIcon;

    private bool m_bIsCD = false;
    private Shark.Tab_PoseBase m_PoseBase;
    private bool m_bIsLocked = false;

    private const int POSE_COOLDOWN_ID = 202;
    private const int CANNOT_PLAY_POSE_DICT = 5999;

    private PoseUILogic m_PoseUILogic;

    public override void Awake()
    {
        AttributeList Attr = GetAttrList();

        m_PoseName = Attr.m_lstGameObj[0].GetComponent<UILabel>();
        m_PoseIcon = Attr.m_lstGameObj[1].GetComponent<UISprite>();
        m_Mask = Attr.m_lstGameObj[2].GetComponent<UISprite>();
        m_CDIcon = Attr.m_lstGameObj[3].GetComponent<UISprite>();
        m_LockIcon = Attr.m_lstGameObj[4].GetComponent<UISprite>();

        OnEnable();
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    /// <summary>
    /// While m_bIsCD is set, the mask fill follows the remaining cooldown. Once the cooldown is
    /// over, the fill is reset to full and the mask hidden, so the next UpdateCD starts from a
    /// clean state.
    /// </summary>
    public override void Update()
    {
        if (m_bIsCD)
        {
            m_Mask.fillAmount = GetAmount();
            if (m_CooldownData.WhetherOutCd(POSE_COOLDOWN_ID))
            {
                m_bIsCD = false;
                m_Mask.fillAmount = 1;
                m_Mask.gameObject.SetActive(false);
            }
        }
    }

    public void Init(object obj, Shark.Tab_PoseBase vPoseBase)
    {
        if (obj is PoseUILogic)
            m_PoseUILogic = (PoseUILogic)obj;

        m_PoseBase = vPoseBase;

        m_PoseName.text = vPoseBase.Name;
        m_PoseIcon.spriteName = vPoseBase.IconPath;

        // Without a main player, the lock flag and lock icon keep whatever values they had before.
        if (Singleton<ObjManager>.Instance.MainPlayer != null)
        {
            if (!Singleton<ObjManager>.Instance.MainPlayer.IsPoseUnLock(vPoseBase.Id))
            {
                m_LockIcon.gameObject.SetActive(true);
                m_bIsLocked = true;
            }
            else
            {
                m_LockIcon.gameObject.SetActive(false);
                m_bIsLocked = false;
            }
        }

        if (m_PoseUILogic != null)
            UIEventListener.Get(gameObject).onClick = m_PoseUILogic.OnClick;

        UpdateCD();
    }

    /// <summary>
    /// Locked items never show a cooldown mask. Only this method turns the cooldown state on, and
    /// Update is what turns it off again.
    /// </summary>
    public void UpdateCD()
    {
        if (m_bIsLocked)
            return;

        if (!m_CooldownData.WhetherOutCd(POSE_COOLDOWN_ID))
        {
            m_bIsCD = true;
            m_Mask.fillAmount = GetAmount();
            m_Mask.gameObject.SetActive(true);
        }
    }

    private float GetAmount()
    {
        // Gives the fraction of the cooldown still remaining: 3000 left of a 10000 total fills 0.3
        // of the mask. The float cast keeps the division from truncating to zero.
        return m_CooldownData.GetCdTimeLeft(POSE_COOLDOWN_ID) / (float)m_CooldownData.GetCdTime(POSE_COOLDOWN_ID);
    }

    CCoolDownData m_CooldownData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.CoolDownData;
        }
    }

    /// <summary>
    /// An unlocked item still in cooldown only shows tip 2998. Otherwise, an unlocked pose is sent
    /// to the server as CG_PlayPose if the player can pose right now, and the pose window is then
    /// hidden. A locked pose opens the unlock tip in the pose window, or shows tip 15003 when there
    /// is no window.
    /// </summary>
    public void OnItemClick()
    {
        if (!m_CooldownData.WhetherOutCd(POSE_COOLDOWN_ID) && !m_bIsLocked)
        {
            MessageTipManager.ShowTips(2998);
            return;
        }

        if (m_PoseBase != null)
        {
            if (!m_bIsLocked)
            {
                if (Singleton<ObjManager>.Instance.MainPlayer != null)
                {
                    if (Singleton<ObjManager>.Instance.MainPlayer.IsCanPlayPose())
                    {
                        Shark.CG_PlayPose vPlayPose = new Shark.CG_PlayPose();
                        vPlayPose.PoseId = m_PoseBase.Id;
                        Shark.NetworkSystem.Instance.SendMessage(vPlayPose);
                        if (m_PoseUILogic != null)
                            m_PoseUILogic.gameObject.SetActive(false);
                    }
                    else
                    {
                        MessageTipManager.ShowTips(CANNOT_PLAY_POSE_DICT);
                    }
                }
            }
            else
            {
                if (m_PoseUILogic != null)
                    m_PoseUILogic.ShowTip(transform.position, m_PoseBase.Id);
                else
                {
                    MessageTipManager.ShowTips(15003);
                }
            }
        }
    }
}
