/*
 * Scales the EventSystem drag threshold by screen density once at start, never lowering it.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class DragThresholdUtil : MonoBehaviour {

    // Use this for initialization
    void Start () {
        int threshold = EventSystem.current.pixelDragThreshold;
        // Threshold 10 at 480 dpi gives 30; when Screen.dpi is 0, the product is 0 and Max keeps
        // 10.
        EventSystem.current.pixelDragThreshold = Mathf.Max(threshold, (int)(threshold * Screen.dpi / 160f));
    }

}
