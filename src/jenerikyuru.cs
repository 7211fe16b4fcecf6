using UnityEngine;

public class jenerikyuru : MonoBehaviour
{
    Rigidbody kv;
    // Start is called before the first frame update
    void Start()
    {
        kv = GetComponent<Rigidbody>();
        randomyer();
    }

    // Update is called once per frame
    void Update()
    {
         // Once the object passes z = -2.5 it respawns ahead, which recycles it.
         if(kv.position.z < -2.5f)
            randomyer();
    
    }

    void randomyer()
    {

        // About even odds of either side. The integer Range excludes its max, so x is 4–10 or -11
        // to -5, and z is 50–58.
        if(Random.Range(-2.1f,2.1f) < 0)
        {
            kv.position = new Vector3(Random.Range(4,11),kv.position.y,Random.Range(50f,58f));
        }
        else
        {
            kv.position = new Vector3(Random.Range(-11,-4),kv.position.y,Random.Range(50f,58f));
        }
    }
}
