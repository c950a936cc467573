/// <summary>One cleared stage of the combat-pet copy scenes and the stars earned on it.</summary>
public class CombatPetCopySceneIdAndStar
{
    public int StageId;
    public int nStarNum;

    public CombatPetCopySceneIdAndStar(int stageId, int starNum)
    {
        StageId = stageId;
        nStarNum = starNum;
    }
}
