using Shark;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class QiYuanBaoGeModelTests
{
    // Opening the window with a model row (fake object 8000) leaves one shown model in the model
    // view, not a second one from the Awake's own OnEnable.
    [Fact]
    public void OpeningTheWindowShowsOneModel()
    {
        using var play = new Play("qiyuan");
        DataInstance<Tab_SYHQiYuanBaoGe>.Instance.Load("ID\tItemIdList\tItemNumList\tParam\tShenPuName\tShowItemIdList\tShowItemNumList\tmodel\n1\t-1\t0\t0\t\t\t\t8000\n");
        try
        {
            UIManager.ShowUI(UIInfo.QiYuanBaoGe);
            GameStart.RunUntil(() => UIManager.GetUIByUIInfo(UIInfo.QiYuanBaoGe) != null, 300);
            EngineHost.RunFrames(5);

            Transform root = GameManager.gameManager.ActiveScene.FakeObjTrans;
            int shown = 0;
            for (int i = 0; i < root.childCount; i++)
                if (root.GetChild(i).name == "FakeObj_8000" && root.GetChild(i).gameObject.activeSelf)
                    shown++;
            Assert.Equal(1, shown);
        }
        finally
        {
            DataInstance<Tab_SYHQiYuanBaoGe>.Instance.Load("ID\tItemIdList\tItemNumList\tParam\tShenPuName\tShowItemIdList\tShowItemNumList\tmodel\n1\t-1\t0\t0\t\t\t\t0\n");
        }
    }
}
