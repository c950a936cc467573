// Stand-in for Unity's uGUI pieces the files use (UnityEngine.UI.Image, Graphic, ICanvasRaycastFilter, RectTransform, RectTransformUtility) (not the real engine): state only, nothing drawn.
using UnityEngine.EventSystems;

namespace UnityEngine
{
    public interface ICanvasRaycastFilter
    {
        bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera);
    }

    // The rectangle a UI object takes; here a component beside the object's Transform.
    public sealed class RectTransform : Component
    {
        public Vector2 pivot = new Vector2(0.5f, 0.5f);
        public Vector2 sizeDelta = new Vector2(100f, 100f);

        public Rect rect
        {
            get { return new Rect(-pivot.x * sizeDelta.x, -pivot.y * sizeDelta.y, sizeDelta.x, sizeDelta.y); }
        }
    }

    public static class RectTransformUtility
    {
        // Screen point to the rectangle's local plane: through the camera's ray when there is one.
        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            localPoint = Vector2.zero;
            if (rect == null) return false;
            Transform t = rect.transform;
            if (cam == null)
            {
                Vector3 l = t.InverseTransformPoint(new Vector3(screenPoint.x, screenPoint.y, t.position.z));
                localPoint = new Vector2(l.x, l.y);
                return true;
            }
            Ray ray = cam.ScreenPointToRay(screenPoint);
            Vector3 n = t.forward;
            float denom = Vector3.Dot(ray.direction, n);
            if (Mathf.Abs(denom) < 1e-6f) return false;
            float d = Vector3.Dot(t.position - ray.origin, n) / denom;
            if (d < 0f) return false;
            Vector3 local = t.InverseTransformPoint(ray.origin + ray.direction * d);
            localPoint = new Vector2(local.x, local.y);
            return true;
        }
    }
}

namespace UnityEngine.UI
{
    public abstract class Graphic : UIBehaviour
    {
        public RectTransform rectTransform
        {
            get
            {
                RectTransform r = GetComponent<RectTransform>();
                return r != null ? r : gameObject.AddComponent<RectTransform>();
            }
        }
    }

    public class Image : Graphic
    {
        public Sprite sprite;
    }
}
