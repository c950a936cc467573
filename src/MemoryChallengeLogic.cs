using UnityEngine;

using System.Collections.Generic;

/// <summary>
/// Logic of the memory challenge (card matching): the cards turned and waiting to be judged, two at
/// a time.
/// </summary>
public class MemoryChallengeLogic : ComponentBase
{
    public const int JudgeCount = 2;
    public List<MemoryCard> JudgeList = new List<MemoryCard>();

    public bool IsJudgeListFull()
    {
        return JudgeList.Count >= JudgeCount;
    }
}
