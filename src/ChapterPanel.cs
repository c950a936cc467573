using UnityEngine;

/// <summary>
/// The chapter page of the card game: one toggle per chapter; SelectCanLevelChapter picks the
/// first chapter whose red point (a child named "RedPoint") is showing, else the first chapter.
/// </summary>
public class ChapterPanel : ComponentBase
{
    public int CurChapterIndex = -1;

    public void SelectCanLevelChapter()
    {
        UIToggle[] chapters = gameObject.GetComponentsInChildren<UIToggle>(true);
        if (chapters.Length == 0)
        {
            return;
        }
        int index = 0;
        for (int i = 0; i < chapters.Length; i++)
        {
            Transform red = chapters[i].transform.Find("RedPoint");
            if (red != null && red.gameObject.activeSelf)
            {
                index = i;
                break;
            }
        }
        CurChapterIndex = index;
        chapters[index].value = true;
    }
}
