/*
 * On start, shows hikayetutoryal and logs it when the first hominki flag of the GameMaster under
 * the GameController tag is still false.
 */
using UnityEngine;

public class hik_0_tutorial : MonoBehaviour
{
    public GameObject hikayetutoryal;
    public GameMaster annen;

    // Start is called before the first frame update
    void Start()
    {
        GameObject canavar = GameObject.FindWithTag("GameController");
        annen = canavar.GetComponent<GameMaster>();

        if(!annen.hominki[0])
        {
            hikayetutoryal.SetActive(true);
            Debug.Log("ilk kez oynandığı için hikaye tutorial'i çalıştı");
        }

    }
}
