/*
 * Fills a max-level tip: Awake caches the first label, and InitMaxLvl writes the level and sets
 * BaseAttrHeight to 60.
 */
using Shark;

public class TeZhiMaxLvlTipcs : ComponentBase
{
    private UILabel m_LevelLabel;
    public int BaseAttrHeight { get; set; }
    public override void Awake()
    {
        AttributeList al = transform.GetComponent<AttributeList>();
        m_LevelLabel = al.m_lstLabel[0];
    }

    
    public void InitMaxLvl(int nLevel)
    {
        BaseAttrHeight = 60;
        m_LevelLabel.text = nLevel.ToString();
    }
}
