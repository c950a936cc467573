/*
 * Sets up one answer button of a puzzle: its label text, answer text id, mission id and owning
 * PuzzleLogic.
 */
using UnityEngine;

using Common;


/// <summary>
/// 答案Item.
/// </summary>
public class PuzzleItem : ComponentBase
{
    public GameObject m_RightGameObject;
    public GameObject m_WrongGameObject;
    //答案的是否正确的文本Id
    private int m_nStrId;
    //关联任务ID
    private int m_nMissionId;

    private PuzzleLogic m_PuzzleLogic;

    public void Init(string text, int nStrId, int nMissionId, PuzzleLogic vPuzzleLogic)
    { 
        UILabel t_Text = transform.GetComponentInChildren<UILabel>();
        t_Text.text = text;
        m_nStrId = nStrId;
        m_nMissionId = nMissionId;
 
        // Both result markers start hidden and the background sprite is re-enabled, so a reused
        // item shows no earlier answer.
        m_RightGameObject.SetActive(false);
        m_WrongGameObject.SetActive(false);

        gameObject.GetComponent<UISprite>().enabled = true;

        m_PuzzleLogic = vPuzzleLogic;
    }
}
