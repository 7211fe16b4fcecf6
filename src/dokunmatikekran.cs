/*
 * Turns pointer input on a UI element into a joystick direction. The first pointer down is tracked
 * by id, and its position becomes the origin. Drags set a normalized direction, shortened near the
 * origin, and FixedUpdate eases direction2 toward it. GetDirection returns direction2, which also
 * places the knob image. PlayerPrefs "ctrllr" chooses a pad fixed in place (values 0 to 2, and 0
 * when the key is absent) or one that appears at the touch point.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.EventSystems;


public class dokunmatikekran : MonoBehaviour, IPointerUpHandler, IPointerDownHandler, IDragHandler {


    public float smoothing;
    public float smoothing2;

    Vector2 origin;
    Vector2 direction;
    Vector2 direction2;
    Vector2 smoothDirection;
    Vector2 smoothDirection2;

    public bool touched;
    int pointerID;

    public Image circ;
    public Image kafa;
    public int safeThumbRange;
    public float dampener;
    bool stationary;

    void Awake()
    {
        direction = Vector2.zero;
        touched = false;

        int ctrllr = PlayerPrefs.GetInt("ctrllr");
        if (ctrllr == 0 || ctrllr == 1 || ctrllr == 2)
        {
            stationary = true;
            circ.enabled = true;
            kafa.enabled = true;
        }
        else
        {
            stationary = false;
            circ.enabled = false;
            kafa.enabled = false;
        }

    }

    void FixedUpdate()
    {
        // dampener is the most direction2 can move per physics step, so a larger value reacts
        // faster.
        direction2 = Vector2.MoveTowards(direction2, direction, dampener);
    }

    public void OnPointerDown(PointerEventData data)
    {
        // A second finger is ignored while one is down.
        if (!touched)
        {
            touched = true;
            pointerID = data.pointerId;
            origin = data.position;

            if (!stationary)
            {
                circ.rectTransform.position = origin;
                kafa.rectTransform.anchoredPosition = new Vector2(0, 0);
                circ.enabled = true;
                kafa.enabled = true;

            }


        }
    }

    public void OnDrag(PointerEventData data)
    {
        if (data.pointerId == pointerID)
        {
            Vector2 currentPosition = data.position;
            Vector2 directionRaw = currentPosition - origin;
            direction = directionRaw.normalized;   //Yön!!!

            // Inside the safeThumbRange box the vector is cut to length 0.2. With range 20 and
            // offset (10, -5), the result is about (0.18, -0.09).
            if (Mathf.Abs(directionRaw.x) < safeThumbRange && Mathf.Abs(directionRaw.y) < safeThumbRange)
            {
                direction = direction * 0.2f;
            }

            // The knob follows the eased direction2, so it trails the finger and stays within 75
            // units of the pad center.
            kafa.rectTransform.anchoredPosition = (direction2) * 75;
        }
    }

    public void OnPointerUp(PointerEventData data)
    {
        // direction is cleared only for the tracked pointer; direction2 then eases back to zero
        // over the following physics steps.
        if (data.pointerId == pointerID)
            direction = Vector3.zero;

        if (!stationary)
        {
            circ.enabled = false;
            kafa.enabled = false;

        }
        else
        {
            kafa.rectTransform.anchoredPosition = new Vector2(0, 0);
        }
        touched = false;
    }
    public Vector2 GetDirection()
    {
        return direction2;
    }

    public void slideit(float slidevalue)
    {
        smoothing2 = slidevalue;
    }
}
