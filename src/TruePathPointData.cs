/*
 * Stores an index and a world position on a path point object. Each value is exposed both as a
 * public field and as a property over that same field.
 */
using UnityEngine;

public class TruePathPointData: ComponentBase
{
    /// <summary>
    /// Default index 0; the world position defaults to the origin.
    /// </summary>
    public int m_Index = 0;

    public Vector3 m_vecWorldPos = Vector3.zero;


    public override void Awake()
    {
        SetAttributes();
    }

    private void SetAttributes()
    {
        AttributeList AttrList = GetAttrList();
    }

    public int Index
    {
        get { return m_Index; }
        set { m_Index = value; }
    }

    public Vector3 WorldPos
    {
        get { return m_vecWorldPos; }
        set { m_vecWorldPos = value; }
    }
}
