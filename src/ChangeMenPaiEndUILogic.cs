/*
 * Plays the end effect of a MenPai change. The static OnShowUI fires Event_OnChangeMenPai, and
 * OnChangeEnd loads a texture chosen from the two event values. Once that texture has loaded, the
 * effect parent is shown for two seconds, and then an OK box leads back to login. The effect is
 * instantiated once in Awake, so later events reuse the same MenPaiTexture.
 */
using Common;
using System.Collections;
using UnityEngine;


public class ChangeMenPaiEndUILogic : ComponentBase
{
    
    private GameObject ChangeEndEffectPrefab;
  
    private Transform EffectParent;
    
    private GameObject ChangeEndEffect;
  
    private UITexture MenPaiTexture;

    public override void Awake()
    {
        InitAttr();
        // The instance must exist before the next line, because that line looks up the texture
        // inside it by path.
        ChangeEndEffect = Object.Instantiate(ChangeEndEffectPrefab, EffectParent);
        MenPaiTexture = ChangeEndEffect.transform.Find("layer02_RoleTexture/RoleTexture").GetComponent<UITexture>();
        // Awake registers the handler itself, and OnDestroy is the only place that removes it.
        OnEnable();
    }

    private void InitAttr()
    {
        AttributeList sAttrList = GetAttrList();
        ChangeEndEffectPrefab = sAttrList.m_lstGameObj[0];
        EffectParent = sAttrList.m_lstGameObj[1].transform;
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int, int>(EEventType.Event_OnChangeMenPai, OnChangeEnd);
    }

    public override void OnDestroy()
    {
        CEventManager.Instance.UnRegisterEvent<int, int >(EEventType.Event_OnChangeMenPai, OnChangeEnd);
    }

    private void OnChangeEnd(int nMenPai, int sex)
    {
        int num9 = nMenPai;
        // A sex value of 2 selects the next texture index: MenPai 3 with sex 2 loads "zhuanzhi_4",
        // while any other sex loads "zhuanzhi_3".
        if (sex == 2)
        {
            num9++;
        }

        GameManager.gameManager.ABManager.AddLoadTask(new TexutrueLoadTask("Texture/ZhuanZhi/zhuanzhi_" + num9, MenPaiTexture, OnLoadTexture));
        
    }

    private void OnLoadTexture()
    {
        MenPaiTexture.MakePixelPerfect();
        // The parent is shown only in the load callback, so the effect appears with its texture
        // already set.
        EffectParent.gameObject.SetActive(true);
        StartCoroutineManager.inst.StartCoroutine(Reconnect());
	}

	private IEnumerator Reconnect()
    {
        yield return new WaitForSeconds(2.0f);
        // The Unity null check skips hiding the parent if it was destroyed during the wait.
        if(EffectParent)
        {
            EffectParent.gameObject.SetActive(false);
		}
       
        // ReconnectServer is passed for both callbacks, so either one ends in the same return to
        // login.
        MessageBoxLogic.OpenOKBox(StrDictionary.GetClientDictionaryString(48006), null, ReconnectServer, NGUIText.Alignment.Left, null, 10.0f, ReconnectServer);
    }

    private void ReconnectServer()
    {
        // Cached UI is cleared before the 0.3 second wait and the return to login.
        UIManager.ClearAllCacheUI();
        AddAndProcessCoroutine(BackToLogin());
	}

    private IEnumerator BackToLogin()
    {
        yield return new WaitForSeconds(0.3f);
        GameManager.Instance.BackToLogin();
    }

    // 静态回调
    public static void OnShowUI(bool bSucc, object[] param)
    {
        // param must hold two boxed ints, MenPai first and sex second, or the unboxing casts
        // throw.
        CEventManager.Instance.FireEvent(EEventType.Event_OnChangeMenPai, (int)param[0], (int)param[1]);
    }
}
