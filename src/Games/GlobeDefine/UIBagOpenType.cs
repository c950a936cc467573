/*
 * Selects the bag panel to open; Open_Invaild is -1, so the default value 0 opens Open_AttrPanel.
 */
namespace Games.GlobeDefine
{
    public enum UIBagOpenType : int {
        Open_Invaild = -1,
        Open_AttrPanel = 0,
        Open_BagPanel = 1,
        Open_AchPanel = 2,
        Open_TitPanel = 3,
        Open_JuHunPanel = 4,
        Open_LingBaoPanel = 5,
        Open_CollectPanel = 6,
    }
}
