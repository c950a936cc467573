/*
 * Holds stage, kill, experience, buff, potion, time and experience-loss values as plain public
 * fields, all reset to zero by the constructor through CleanUp.
 */
using Shark;
using UnityEngine;

public class SealCSData
{
    public int Stage;
    public int MonsterKillNum;
    public int BossKillNum;
    public long Exp;
    public int Buff;
    public int ExpPotion;
    public int StageTime;
    public long ExpLost;

    public SealCSData()
    {
        CleanUp();
    }

    private void CleanUp()
    {
        Stage = 0;
        MonsterKillNum = 0;
        Exp = 0;
        Buff = 0;
        ExpPotion = 0;
        BossKillNum = 0;
        StageTime = 0;
        ExpLost = 0;
    }
}
