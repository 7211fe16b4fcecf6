using UnityEngine;

public class persistor : MonoBehaviour {


    /// <summary>
    /// Keeps the whole GameObject, children included, alive across scene loads.
    /// </summary>
    void Awake()
    {
        // Don't destroy this, if switch scenes, as this will persist.
        DontDestroyOnLoad(this.transform.gameObject);
    }



}
