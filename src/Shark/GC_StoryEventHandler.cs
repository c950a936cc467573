namespace Shark
{
    /// <summary>
    /// The server starts a story: its sequence or its text (StoryManager.PlayStory).
    /// </summary>
    public class GC_StoryEventHandler
    {
        public static void Execute(object pMsg)
        {
            GC_StoryEvent vMsg = pMsg as GC_StoryEvent;
            if (vMsg == null)
            {
                return;
            }
            Singleton<StoryManager>.Instance.PlayStory(vMsg);
        }
    }
}
