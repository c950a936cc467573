/// <summary>
/// Story (剧情) playing shared by the story windows. It is dropped on the way back to login, after
/// UnRegistEvent has removed the event handlers it holds; the story windows themselves
/// (MissionDialogue) register and remove their own, so it holds none.
/// </summary>
public class StoryManager
{
    public void UnRegistEvent()
    {
    }
}
