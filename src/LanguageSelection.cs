using UnityEngine;

/// <summary>
/// Attach this script to a UIPopupList and it will automatically update its contents
/// to show a list of known languages. A language can then be selected by simply picking
/// it from this list.
/// </summary>

[RequireComponent(typeof(UIPopupList))]
[AddComponentMenu("NGUI/Interaction/Language Selection")]
public class LanguageSelection : MonoBehaviour
{
    private UIPopupList mList;

    void Awake()
    {
        // RequireComponent guarantees the popup list exists.
        mList = GetComponent<UIPopupList>();
    }

    void Start()
    {
        // OnEnable runs before Start on first enable, so Refresh waits for this flag.
        mStarted = true;
        Refresh();
        // Writes the picked entry back as the active language.
        EventDelegate.Add(mList.onChange, () => { Localization.language = UIPopupList.current.value; });
    }

    void OnEnable() { if (mStarted) Refresh(); }

    /// <summary>
    /// Rebuild the list of known languages and select the current one.
    /// </summary>

    public void Refresh()
    {
        if (mList != null && Localization.knownLanguages != null)
        {
            // Clears old items first, so repeated refreshes do not duplicate entries.
            mList.Clear();
            for (int i = 0, imax = Localization.knownLanguages.Length; i < imax; ++i)
                mList.items.Add(Localization.knownLanguages[i]);
            mList.value = Localization.language;
        }
    }

    /// <summary>
    /// NGUI sends OnLocalize when the language changes, which keeps the selection in sync.
    /// </summary>
    void OnLocalize() { Refresh(); }

    bool mStarted = false;
}
