/*
 * Destroys anything leaving its trigger, removing the parent object when there is one so the whole
 * hierarchy goes. Objects tagged dusman first report to oyunkontrol.kacanlar.
 */
using UnityEngine;

public class yokedensinir : MonoBehaviour
{
    public oyunkontrol annen;
    // Start is called before the first frame update
    void Start()
    {
        GameObject anne = GameObject.FindWithTag("GameController");
        annen = anne.GetComponent<oyunkontrol>();
    }

    private void OnTriggerExit(Collider other)
    {
        if (other.CompareTag("dusman"))
        {
            annen.kacanlar();
        }

        if (other.transform.parent != null)
        {
            Destroy(other.transform.parent.gameObject);
        }
        else
        {
            Destroy(other.gameObject);
        }
        
    }
}
