/*
 * Drives a loading spinner: a central icon rotates every frame while four arrow groups step
 * through their children, lighting one child index at a time in each group. Awake finds the parts
 * by name and starts a per-frame update timer; OnEnable restarts the sequence at index 0 and sets
 * m_bIsRun, OnDisable clears it, and Update advances the step once m_DeltaTime has passed.
 */
using Games;
using UnityEngine;


public class NewJuHuaEffect : ComponentBase
{
    private GameObject m_ZhuanIcon;
    private Transform m_ZhuanIconTr;

    private GameObject m_Arrow0;
    private GameObject m_Arrow1;
    private GameObject m_Arrow2;
    private GameObject m_Arrow3;
    private Transform m_Arrow0Tr;
    private Transform m_Arrow1Tr;
    private Transform m_Arrow2Tr;
    private Transform m_Arrow3Tr;
    private bool m_bIsRun = false;

    /// <summary>
    /// Awake overwrites both public values with 0.2 and 200, so values set on the component before
    /// Awake do not survive.
    /// </summary>
    public float m_DeltaTime = 0.2f;
    public float m_Speed = 200;
    private float m_TotalTime = 0;
    /// <summary>
    /// Child index lit in every arrow group on the next step; cycles 0 to 7.
    /// </summary>
    private int m_Index = 0;

    public override void Awake()
    {
        m_ZhuanIcon = transform.Find("Icon").gameObject;
        m_ZhuanIconTr = m_ZhuanIcon.transform;

        m_Arrow0 = transform.Find("Arrow_0").gameObject;
        m_Arrow1 = transform.Find("Arrow_1").gameObject;
        m_Arrow2 = transform.Find("Arrow_2").gameObject;
        m_Arrow3 = transform.Find("Arrow_3").gameObject;

        m_Arrow0Tr = m_Arrow0.transform;
        m_Arrow1Tr = m_Arrow1.transform;
        m_Arrow2Tr = m_Arrow2.transform;
        m_Arrow3Tr = m_Arrow3.transform;
            
        m_DeltaTime = 0.2f;

        m_Speed = 200; 

            
        OnEnable();

        // 添加特定Update模式
        CreateUpdateTimer(UpdateTimerType.FRAME);

    }

    
    public override void Update()
    {
        if (m_bIsRun)
        {
            m_TotalTime += Time.deltaTime;
            
            // m_TotalTime is reset to 0 rather than reduced, so the overshoot is dropped and each
            // step lasts slightly more than m_DeltaTime; eight steps take a little over 1.6
            // seconds at the default 0.2.
            if( m_TotalTime > m_DeltaTime)
            {
                // ResetEffect already lit child 0, so right after OnEnable the first step shows 0
                // again and child 0 stays up for about two intervals before index 1 appears.
                PlayEffect( m_Index );
                m_Index++;
                if( m_Index == 8)
                {
                    m_Index = 0;
                }
                m_TotalTime = 0;
            }

            // Rotation is frame-rate independent: at 200 degrees per second and a 1/60 s frame the
            // icon turns about 3.3 degrees, with the negative sign setting the spin direction
            // about world forward.
            m_ZhuanIconTr.Rotate(Vector3.forward, Time.deltaTime * (-1) * m_Speed, Space.World);
        }
    }

    public override void OnEnable()
    {
        m_TotalTime = 0;
        m_Index = 0;
        ResetEffect();
        m_bIsRun = true;
    }
    
    public override void OnDisable()
    {
        m_bIsRun = false;
    }
    
    public override void OnDestroy()
    {
        OnDisable();
        m_ZhuanIcon = null;

        m_Arrow0 = null;
        m_Arrow1 = null;
        m_Arrow2 = null;
        m_Arrow3 = null;
    }

    /// <summary>
    /// Each of the four groups gets the same treatment: the child at nIndex is switched on and all
    /// others off, checking activeSelf first so unchanged children are not touched. If a group has
    /// fewer than nIndex+1 children, all of its children end up hidden for that step.
    /// </summary>
    private void PlayEffect(int nIndex)
    {
        // 循环将每个箭头隐藏
        for (int i = 0; i < m_Arrow0Tr.childCount; ++i)
        {
            GameObject _ase = m_Arrow0Tr.GetChild(i).gameObject;
            if (i == nIndex)
            {
                if (!_ase.activeSelf)
                {
                    _ase.SetActive( true );
                }
            }
            else
            {
                if (_ase.activeSelf)
                {
                    _ase.SetActive( false );
                }
            }
        }

        for (int i = 0; i < m_Arrow1Tr.childCount; ++i)
        {
            GameObject _ase = m_Arrow1Tr.GetChild(i).gameObject;
            if (i == nIndex)
            {
                if (!_ase.activeSelf)
                {
                    _ase.SetActive( true );
                }
            }
            else
            {
                if (_ase.activeSelf)
                {
                    _ase.SetActive( false );
                }
            }
        }

        for (int i = 0; i < m_Arrow2Tr.childCount; ++i)
        {
            GameObject _ase = m_Arrow2Tr.GetChild(i).gameObject;
            if (i == nIndex)
            {
                if (!_ase.activeSelf)
                {
                    _ase.SetActive( true );
                }
            }
            else
            {
                if (_ase.activeSelf)
                {
                    _ase.SetActive( false );
                }
            }
        }

        for (int i = 0; i < m_Arrow3Tr.childCount; ++i)
        {
            GameObject _ase = m_Arrow3Tr.GetChild(i).gameObject;
            if (i == nIndex)
            {
                if (!_ase.activeSelf)
                {
                    _ase.SetActive( true );
                }
            }
            else
            {
                if (_ase.activeSelf)
                {
                    _ase.SetActive( false );
                }
            }
        }

        
    }

    /// <summary>
    /// Puts every group back to showing only its first child; child 0 is activated unconditionally,
    /// the rest are switched off only if currently active.
    /// </summary>
    private void ResetEffect()
    {
        // 循环将每个箭头隐藏
        for (int i = 0; i < m_Arrow0Tr.childCount; ++i)
        {
            GameObject _ase = m_Arrow0Tr.GetChild(i).gameObject;
            if (i == 0)
            {
                _ase.SetActive(true);
            }
            else
            {
                if (_ase.activeSelf)
                {
                    _ase.SetActive(false);
                }
            }
        }
        

        for (int i = 0; i < m_Arrow1Tr.childCount; ++i)
        {
            GameObject _ase = m_Arrow1Tr.GetChild(i).gameObject;
            if (i == 0)
            {
                _ase.SetActive(true);
            }
            else
            {
                if (_ase.activeSelf)
                {
                    _ase.SetActive(false);
                }
            }
        }
        

        for (int i = 0; i < m_Arrow2Tr.childCount; ++i)
        {
            GameObject _ase = m_Arrow2Tr.GetChild(i).gameObject;
            if (i == 0)
            {
                _ase.SetActive(true);
            }
            else
            {
                if (_ase.activeSelf)
                {
                    _ase.SetActive(false);
                }
            }
        }
        

        for (int i = 0; i < m_Arrow3Tr.childCount; ++i)
        {
            GameObject _ase = m_Arrow3Tr.GetChild(i).gameObject;
            if (i == 0)
            {
                _ase.SetActive(true);
            }
            else
            {
                if (_ase.activeSelf)
                {
                    _ase.SetActive(false);
                }
            }
        }

    }

}
