/*
 * Switches between a selected and an unselected child object, read at Awake from attribute slots 1
 * and 0, so exactly one shows; SetData stores an index.
 */
using Shark;
using UnityEngine;
using DG.Tweening;

internal class FunctionPointBtn : ComponentBase {
    private GameObject mSelectGo;
    private GameObject mUnSelectGo;

    public override void Awake() {
        base.Awake();
        var attrList = GetAttrList();
        mUnSelectGo = attrList.m_lstGameObj[0];
        mSelectGo = attrList.m_lstGameObj[1];
    }

    public void SetStatus(bool isSelect) {
        UIChecker.SetActive(mSelectGo, isSelect); 
        UIChecker.SetActive(mUnSelectGo, !isSelect);
    }

    public void SetData(int idx) {
        this.index = idx;
    }

    private int index = 0;
}
