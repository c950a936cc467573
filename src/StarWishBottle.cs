/*
 * Drives one wish-bottle widget. Awake resolves its controls, water material and rotation tweens
 * from the attribute list by fixed index, and hooks the end of the fierce quality tween to
 * ResetFierceEffect so the fierce shake falls back to the normal sway by itself. Init reads the
 * bottle's saved data, shows the rate through UpdateBottleProgressValue, and uses IsCountLimit to
 * choose between the slider with its full effect and the limit flag. The button opens a reward UI
 * and fires an event carrying the bottle id once that UI is shown.
 */
using UnityEngine;
using System.Collections.Generic;
using Shark;

public class StarWishBottle : ComponentBase
{
    private UISlider slider;
    private UILabel sliderProgress;
    private GameObject sliderEffect;

    private Material m_waterMat;

    private GameObject m_Effect;
    private GameObject m_limitFlag;

    private TweenRotation ropeNormal;
    private TweenRotation ropeFierce;
    private TweenRotation bottleFierce;

    private TweenRotation qualityNormal;
    private TweenRotation qualityFierce;

    private int m_ProgressValue = 0;
    private int m_BottleId;

    public override void Awake()
    {
        InitInspector();
        OnEnable();

        // Because of this hook, every run of PlayFierceEffect ends by restoring the normal tweens
        // when qualityFierce finishes.
        qualityFierce.SetOnFinished(ResetFierceEffect);
    }

    private void InitInspector()
    {
        AttributeList attributeList = GetAttrList();
        List<GameObject> go = attributeList.m_lstGameObj;

        slider = go[0].GetComponent<UISlider>();
        sliderEffect = go[1];
        m_waterMat = go[2].GetComponent<MeshRenderer>().material;

        // The rope object carries several TweenRotation components: tweenGroup 0 is taken as the
        // normal sway and 1 as the fierce one. Other groups are ignored, and a missing group
        // leaves its field null.
        TweenRotation[] tweenRopes =go[3].GetComponents<TweenRotation>();
        for (int i = 0; i < tweenRopes.Length; ++i)
        {
            if (tweenRopes[i].tweenGroup == 0)
            {
                ropeNormal = tweenRopes[i];
            }
            else if (tweenRopes[i].tweenGroup == 1)
            {
                ropeFierce = tweenRopes[i];
            }
        }
        bottleFierce = go[4].GetComponent<TweenRotation>();


        // Same group split as the rope tweens above.
        TweenRotation[] tweenQualitys = go[5].GetComponents<TweenRotation>();
        for (int i = 0; i < tweenQualitys.Length; ++i)
        {
            if (tweenQualitys[i].tweenGroup == 0)
            {
                qualityNormal = tweenQualitys[i];
            }
            else if (tweenQualitys[i].tweenGroup == 1)
            {
                qualityFierce = tweenQualitys[i];
            }
        }

       m_Effect = go[6];
       m_limitFlag = go[7];


        sliderProgress = attributeList.m_lstLabel[0];

        attributeList.m_lstUIButton[0].onClick.Add(new EventDelegate(ItemBtnOnClick));
    }

    /// <summary>
    /// Needs InitInspector to have run in Awake, since every branch touches the resolved objects.
    /// </summary>
    public void Init(int bottleId)
    {
        m_BottleId = bottleId;
        SMDStarWishBottleData data = GameManager.gameManager.PlayerDataPool.GetSMDStarWishBottleData(bottleId);
        // Without saved data the bottle shows empty with no effect and no flag, and the slider's
        // visibility is left as it was.
        if (data == null)
        {
            UpdateBottleProgressValue(0);
            m_Effect.SetActive(false);
            m_limitFlag.SetActive(false);
        }
        else
        {
            UpdateBottleProgressValue(data.StarWishBottleRate);
            if (IsCountLimit(bottleId))
            {
                slider.gameObject.SetActive(false);
                m_limitFlag.SetActive(true);
                m_Effect.SetActive(false);
            }
            else 
            {
                slider.gameObject.SetActive(true);
                // The full effect appears only at a rate of 100 or more, for example 100 or 120
                // but not 99.
                m_Effect.SetActive(data.StarWishBottleRate >= 100);
                m_limitFlag.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Scans the wish-item rows whose RewardType equals the bottle id, whose world range contains
    /// the server world level and whose paramSec equals the server group. Any such row with no
    /// counted limit, or with count still left, returns false at once. Otherwise it returns true,
    /// which includes the case where no row matches.
    /// </summary>
    private bool IsCountLimit(int bottleId)
    {
        List<Tab_StarWishItem> tabStars = DataInstance<Tab_StarWishItem>.Instance.ListData;
        int towerWorld = GameManager.gameManager.ServerCfg.StarWishWorldLevel;
        int paramSec = GameManager.gameManager.ServerCfg.StarWishGroup;
        for (int i = 0; i < tabStars.Count; ++i)
        {
            if (bottleId != tabStars[i].RewardType)
                continue;
            if (towerWorld >= tabStars[i].WorldMin && towerWorld <= tabStars[i].WorldMax)
            {
                if (tabStars[i].paramSec != paramSec)
                {
                    continue;
                }

                // Only rows with a CountLimit other than -1 and an MDId from 2058 to 2113 are
                // counted against mission data. Other matching rows count as unlimited.
                if (tabStars[i].CountLimit != -1 && tabStars[i].MDId >= 2058 && tabStars[i].MDId <= 2113)
                {
                    // For example, a limit of 3 with a mission counter of 3 leaves 0, so this row
                    // does not stop the search.
                    int leftNum = tabStars[i].CountLimit - GameManager.gameManager.MissionManager.Missions.GetMissionDataById((Shark.EMissionDataId)tabStars[i].MDId); 
                    if (leftNum > 0)
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
        }

        return true;
    }

    /// <summary>
    /// The value is a percentage. For example, 40 gives 0.4 to the slider and the shader, while 150
    /// shows "150%" on the label but is clamped to 1.0 for the slider and the water.
    /// </summary>
    public void UpdateBottleProgressValue(int value)
    {
        m_ProgressValue = value;

        float tempValue = value / 100f;
        if (float.IsNaN(tempValue))
            tempValue = 0.0f;
        else if (tempValue > 1.0f)
            tempValue = 1.0f;
        slider.value = tempValue;

        sliderProgress.text = m_ProgressValue.ToString() + "%";
        // The slider effect is hidden only at exactly zero.
        sliderEffect.SetActive(value != 0);

        m_waterMat.SetFloat(ShaderProp.Value, tempValue);
    }


    /// <summary>
    /// Turns the normal tweens off and the fierce ones on, then restarts each fierce tween from its
    /// start. The Awake hook undoes this when qualityFierce finishes.
    /// </summary>
    public void PlayFierceEffect()
    {
        ropeNormal.enabled = false;
        ropeFierce.enabled = true;
        bottleFierce.enabled = true;

        qualityNormal.enabled = false;
        qualityFierce.enabled = true;


        ropeFierce.ResetToBeginning();
        ropeFierce.PlayForward();
        bottleFierce.ResetToBeginning();
        bottleFierce.PlayForward();

        qualityFierce.ResetToBeginning();
        qualityFierce.PlayForward();
    }

    /// <summary>
    /// bottleFierce has no normal counterpart, so the bottle simply stops while the rope and
    /// quality sway resume forward.
    /// </summary>
    public void ResetFierceEffect()
    {
        ropeNormal.enabled = true;
        ropeFierce.enabled = false;
        bottleFierce.enabled = false;

        qualityNormal.enabled = true;
        qualityFierce.enabled = false;

        ropeNormal.PlayForward();
        qualityNormal.PlayForward();
    }



    public void ItemBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003); 
        // The event is fired from the ShowUI callback, after the UI is shown, and carries
        // m_BottleId.
        UIManager.ShowUI(UIInfo.XinYuanRewardUI, (b, objs) => { CEventManager.Instance.FireEvent(EEventType.Event_InitBottleReward, m_BottleId); });
    }
}
