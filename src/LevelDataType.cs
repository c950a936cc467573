/// <summary>Kinds of the war armour (ZhanJia) level data (SMDLevelData).</summary>
public class LevelDataType
{
    public enum ExpLevelType
    {
        /// <summary>打造: forging.</summary>
        MakeType = 1,
        /// <summary>修炼: practice.</summary>
        PracticeType = 2,
    }
}
