using UnityEngine;
using UnityEngine.EventSystems;


/// <summary>
/// Fire button of a control layout. Like the touch stick it follows only the pointer that pressed
/// first; CanFire is true while that pointer is held down.
/// </summary>
public class Atesbutonu : MonoBehaviour, IPointerUpHandler, IPointerDownHandler {

    bool touched;
    int pointerID;

    public void OnPointerDown(PointerEventData data)
    {
        if (!touched)
        {
            touched = true;
            pointerID = data.pointerId;
        }
    }

    public void OnPointerUp(PointerEventData data)
    {
        if (data.pointerId == pointerID)
            touched = false;
    }

    public bool CanFire()
    {
        return touched;
    }
}
