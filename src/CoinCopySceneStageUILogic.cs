/*
 * Shows the resource instance's current stage text. The text is looked up by combining the
 * copy-scene id and stage, and is filled with the first copy-scene parameter. The panel is
 * refreshed on each enable. One stage at parameter 15 also turns the camera. Until the stage
 * tables resolve, the label keeps the default text set by Init.
 */
using Shark;
using UnityEngine;

/// <summary>
/// 资源副本
/// </summary>
public class CoinCopySceneStageUILogic : ComponentBase
{
    private UILabel m_state;

    public override void Awake()
    {
        m_state = transform.Find("Panel/Label1").GetComponent<UILabel>();
    }

    public override void OnEnable()
    {
        Init();
        UpdateCoinSceneStage();
    }

    public override void OnDisable()
    {

    }

    /// <summary>
    /// 初始化标题
    /// </summary>
    private void Init()
    {
        // Default text, left in place when either table lookup below fails.
        m_state.text = StrDictionary.GetClientDictionaryString(30006007);
    }

    /// <summary>
    /// 刷新阶段文本描述
    /// </summary>
    private void UpdateCoinSceneStage()
    {
        // The stage key is scene id times 100 plus stage. For example, scene 12 at stage 3 looks
        // up row 1203.
        Tab_CopySceneStageDic mCopySceneStageDic = DataInstance<Tab_CopySceneStageDic>.
            Instance.GetDataById(GameManager.gameManager.PlayerDataPool.CopySceneId * 100 + GameManager.gameManager.PlayerDataPool.CopySceneStage);

        Tab_CopySceneLimit mCopySceneLimit = DataInstance<Tab_CopySceneLimit>.
            Instance.GetDataById(GameManager.gameManager.PlayerDataPool.CopySceneId);

        if (mCopySceneStageDic == null)
        {
            return;
        }
        if (mCopySceneLimit == null)
        {
            return;
        }

        // The first copy-scene parameter, or 0 when there is none, is the value inserted into the
        // stage text.
        int nParam = 0;
        if (GameManager.gameManager.PlayerDataPool.CopySceneParam.Count > 0)
        {
            nParam = GameManager.gameManager.PlayerDataPool.CopySceneParam[0];
        }

        m_state.text = StrDictionary.GetClientDictionaryString(mCopySceneStageDic.StageDic, nParam);

        if (mCopySceneStageDic.StageDic == 30006014)//目标：装备分解完成
        {
            if (nParam == 15)//当前为15级后转换方向视角
            {
                TurnView();
            }
        }

    }

    /// <summary>
    /// 摄像机向左转
    /// </summary>
    private void TurnView() {
        // Without a main player the camera is left alone.
        var player = Singleton<ObjManager>.Instance.MainPlayer;

        if (null == player) return;

        CameraLogic.Instance.FastRecoverCamera(90);
    }
}
