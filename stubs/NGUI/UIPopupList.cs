// Stand-in for NGUI's UIPopupList (not the real plug-in)
using System.Collections.Generic;
using UnityEngine;

/// A drop-down list of strings; setting value picks one and runs onChange.
public class UIPopupList : UIWidgetContainer
{
    public static UIPopupList current;

    public List<string> items = new List<string>();
    public List<object> itemData = new List<object>();
    public List<EventDelegate> onChange = new List<EventDelegate>();
    public UILabel textLabel;

    [SerializeField] string mSelectedItem;
    bool mOpen = false;

    public bool isOpen { get { return mOpen; } }

    public string value
    {
        get { return mSelectedItem; }
        set
        {
            if (mSelectedItem == value) return;
            mSelectedItem = value;
            if (textLabel != null) textLabel.text = value;
            if (current != null) return;
            current = this;
            try { EventDelegate.Execute(onChange); }
            finally { current = null; }
        }
    }

    public object data
    {
        get
        {
            int index = items.IndexOf(mSelectedItem);
            return index > -1 && index < itemData.Count ? itemData[index] : null;
        }
    }

    public void Clear()
    {
        items.Clear();
        itemData.Clear();
    }

    public void AddItem(string text) { AddItem(text, null); }

    public void AddItem(string text, object data)
    {
        items.Add(text);
        itemData.Add(data);
    }

    public void Close() { mOpen = false; }

    void OnClick()
    {
        // A click only flips mOpen here; no item widgets are built or shown, unlike NGUI, which
        // creates the drop-down list when it opens.
        if (enabled) mOpen = !mOpen;
    }

}
