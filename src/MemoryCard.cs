/*
 * Drives one card of a memory-matching game built from two faces that each rotate about Y between
 * 0 and 90 degrees. A click turns the clicked face edge-on, and that tween's finish handler
 * rotates the other face into view and updates CardStare, so the two tweens chain into a full
 * flip. Half a second after a click the card fires Event_MemoryCardOnClick with itself, for the
 * game logic to judge; ResetCard and PlayerEffect are its ways to turn a card back or mark a
 * match. Update lifts the click lock once twice the duration has passed.
 */
using Games.GlobeDefine;
using System.Collections;
using System.Text;
using UnityEngine;

public class CardUnit
{    
    public int Id { get; set; }

    public string CardName { get; set; }
}

public class MemoryCard : ComponentBase
{
    private GameObject positive;
    private GameObject reverse;
    private UITexture m_CardTex;
    private GameObject m_EffectRoot;

    private TweenRotation mPositiveTween;
    private TweenRotation mReverseTween;

    public float duration = 0.5f;
    /// <summary>
    /// Time accumulated while clicks are locked; reset to zero when the lock lifts.
    /// </summary>
    private float m_fTotalTime;
    /// <summary>
    /// Face that started the current flip; the finish handlers use it to decide whether to continue
    /// the flip.
    /// </summary>
    private GameObject mNowDown = null;
    private bool m_bCanClick = true;
    private MemoryChallengeLogic m_Logic;
    private AttributeList list;

    public override void Awake()
    {
        InitAttr();
        //调用双方都执行一遍
        OnEnable();
        Start();
    }

    public override void Update()
    {
        if (m_bCanClick == false)
        {
            m_fTotalTime += Time.deltaTime;
            // With the default duration of 0.5 the lock lifts after one second.
            if (m_fTotalTime >= 2 * duration)
            {
                m_bCanClick = true;
                m_fTotalTime = 0;
            }
        }
    }

    void Start()
    {
        CardStare = EMemoryCardStateType.Type_CanClick;
        mPositiveTween = positive.GetComponent<TweenRotation>();
        if (mPositiveTween == null)
            mPositiveTween = positive.AddComponent<TweenRotation>();
        mReverseTween = reverse.GetComponent<TweenRotation>();
        if (mReverseTween == null)
            mReverseTween = reverse.AddComponent<TweenRotation>();
        mPositiveTween.enabled = false;
        mReverseTween.enabled = false;

        // The back face starts edge-on so only the front face is visible initially.
        reverse.gameObject.transform.localEulerAngles = new Vector3(0f, 90f, 0f);

        mPositiveTween.from = Vector3.zero;
        mPositiveTween.to = new Vector3(0f, 90f, 0f);
        mPositiveTween.duration = 0.2f;

        // Played forward this brings the back face into view; played backward it turns it edge-on.
        mReverseTween.from = new Vector3(0f, 90f, 0f);
        mReverseTween.to = Vector3.zero;
        mReverseTween.duration = 0.2f;

        UIEventListener listener = UIEventListener.Get(positive.gameObject);
        listener.onClick = ClickUIButton;

        listener = UIEventListener.Get(reverse.gameObject);
        listener.onClick = ClickUIButton;

        mPositiveTween.onFinished.Add(new EventDelegate(PositiveEventDelegate));
        mReverseTween.onFinished.Add(new EventDelegate(ReverseEventDelegate));
    }

    private void InitAttr()
    {
        // Makes repeated calls harmless: the widgets are fetched only once.
        if (list != null)
            return;
        list = GetAttrList();
        positive = list.m_lstGameObj[0];
        reverse = list.m_lstGameObj[1];
        m_CardTex = list.m_lstGameObj[2].GetComponent<UITexture>();
        m_EffectRoot = list.m_lstGameObj[3];
    }

    public void InitItem(CardUnit vCard, MemoryChallengeLogic vLogic)
    {
        m_Logic = vLogic;
        // Clears any earlier match flag when the card is reused.
        IsRight = false;
        CardID = vCard.Id;
        StringBuilder texBuilder = MyStrBuilder.Get();
        var tex = texBuilder.Append("Texture/CardGame/Card/").Append(vCard.CardName).ToString();
        MyStrBuilder.Recycle(texBuilder);
        // The face texture loads asynchronously into m_CardTex.
        GameManager.gameManager.ABManager.AddLoadTask(new TexutrueLoadTask(tex, m_CardTex));
    }

    public void ResetCard()
    {
        // Only an open card flips back; closed cards are left as they are.
        if(CardStare == EMemoryCardStateType.Type_Open)
        {
            IsRight = false;
            m_bCanClick = false;
            // Setting mNowDown to the back face lets ReverseEventDelegate finish the flip and mark
            // the card clickable again.
            mNowDown = reverse;
            PlayReverse();
        }
    }

    public void PlayerEffect()
    {
        IsRight = true;
        EffectManager.Instance.CreateEffect("UIEffect/BG_ui_wujian_01", m_EffectRoot, 0,
                "BG_ui_huoyuedu_shuxingtisheng_01", 2000);
    }

    private void ClickUIButton(GameObject click)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        // Clicks are ignored while the logic's judge list is full, on open cards, or during the
        // lock.
        if (m_Logic != null && (m_Logic.IsJudgeListFull() == true))
            return;
        if (CardStare == EMemoryCardStateType.Type_Open)
            return;
        if (m_bCanClick == true)
        {
            m_bCanClick = false;
            mNowDown = click;
            if (click == positive)
                PlayPositive();
            else if (click == reverse)
                PlayReverse();
            // The event fires after the flip's two 0.2 second tweens, once the face is showing.
            AddAndProcessCoroutine(MemoryCardOnClick());
        }
    }

    IEnumerator MemoryCardOnClick()
    {
        yield return new WaitForSeconds(0.5f);
        CEventManager. Instance.FireEvent(EEventType.Event_MemoryCardOnClick, this);
    }

    public void PlayPositive()
    {
        // Forward play turns the front face from 0 to 90 degrees, hiding it.
        mPositiveTween.Play(true);
    }

    public void PlayReverse()
    {
        // Backward play turns the back face from 0 to 90 degrees, hiding it.
        mReverseTween.Play(false);
    }

    void PositiveEventDelegate()
    {
        if (mNowDown == mPositiveTween.gameObject)//点击正面的时候翻转到背面
        {
            mReverseTween.Play(true);
            CardStare = EMemoryCardStateType.Type_Open;
        }
    }

    void ReverseEventDelegate()
    {
        if (mNowDown == mReverseTween.gameObject)//点击背面的时候翻转到正面
        {
            mPositiveTween.Play(false);
            CardStare = EMemoryCardStateType.Type_CanClick;
        }
    }

    public EMemoryCardStateType CardStare { get; set; }

    public int CardID { get; set; }
    
    public bool IsRight { get; set; }
}
