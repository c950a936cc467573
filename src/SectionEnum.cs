/// <summary>
/// Story sections (EMissionDataId.EMDI_NewStorySection).
/// </summary>
public enum SectionEnum
{
    Begin_StoryOver = 10,
}
