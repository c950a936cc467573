// Stand-in for Unity's UnityEngine.EventSystems (EventSystem, StandaloneInputModule) (not the real engine): the objects exist; NGUI does the game's input, so no events are sent from here.
namespace UnityEngine.EventSystems
{
    public class UIBehaviour : MonoBehaviour
    {
    }

    public class EventSystem : UIBehaviour
    {
    }

    public class StandaloneInputModule : UIBehaviour
    {
        public bool forceModuleActive;
    }
}
