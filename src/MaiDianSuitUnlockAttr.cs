/*
 * Plain holder pairing an attribute id (default -1) with its value.
 */
using UnityEngine;
using Games.FakeObject;
using Common;

public class MaiDianSuitUnlockAttr
{
    public int AttrId = -1;
    public int AttrValue = 0;
}
