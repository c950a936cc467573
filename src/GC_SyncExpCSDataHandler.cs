using Shark;

/// <summary>
/// The exp copy's stage, kills, exp, potions, team and lost exp, kept in the player data that the
/// copy's stage panel, its rank panel and its end window read.
/// </summary>
public class GC_SyncExpCSDataHandler
{
    public static void Execute(object msg)
    {
        GC_SyncExpCSData vMsg = msg as GC_SyncExpCSData;
        if (vMsg == null)
            return;

        ExpCSData data = GameManager.gameManager.PlayerDataPool.ExpCSData;
        data.Stage = vMsg.Stage;
        data.MonsterKillNum = vMsg.MonsterKillNum;
        data.Exp = vMsg.Exp;
        data.ExpPotion = vMsg.ExpPotion;
        data.ExpTeam = vMsg.ExpTeam;
        data.StageTime = vMsg.StageTime;
        data.ExpLost = vMsg.ExpLost;
        // The scene strings and the YuanShen (HuaShen) exp are optional fields.
        if (vMsg.StageOneStrSpecified)
            data.Stage1Str = vMsg.StageOneStr;
        if (vMsg.StagetwoTopSpecified)
            data.Stage2TopStr = vMsg.StagetwoTop;
        if (vMsg.StagetwoBottomSpecified)
            data.Stage2ButtomStr = vMsg.StagetwoBottom;
        if (vMsg.YuanShenExpSpecified)
            data.HuaShenExp = vMsg.YuanShenExp;
        if (vMsg.YuanShenExpPotionSpecified)
            data.HuaShenExpPotion = vMsg.YuanShenExpPotion;
    }
}
