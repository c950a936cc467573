using UnityEngine;

/// <summary>
/// The offer shown to a player without the SVIP: its button (button 0) opens the recharge window.
/// </summary>
public class SVIPBuyVIPLogic : ComponentBase
{
    public override void Awake()
    {
        UIEventListener.Get(GetAttrList().m_lstUIButton[0].gameObject).onClick = OnBuyClick;
    }

    private void OnBuyClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SOUND.UI_NORMAL_BTN_AUDIO);
        UIManager.ShowUI(UIInfo.VIPMainPanel);
    }
}
