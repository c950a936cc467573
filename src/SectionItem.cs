/*
 * Plain data holder of integer ids, a state, a type and a text, with no behavior of its own.
 */
using UnityEngine;

public class SectionItem
{
    public int index;
    public int scriptId;
    public int state;
    public int missionId;
    public string text;
    public int type;
    public int uiId;
    public int platformId;
}
