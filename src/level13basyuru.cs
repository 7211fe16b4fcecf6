using UnityEngine;

public class level13basyuru : MonoBehaviour
{
    Rigidbody kv;
    public Level13 lvl13;
    // Start is called before the first frame update
    void Start()
    {
        kv = GetComponent<Rigidbody>();
        GameObject level13 = GameObject.FindWithTag("Level");
        lvl13 = level13.GetComponent<Level13>();
        // Matches ct.dur until Level13 sets baslat, then moves at ct.kos - 2.
        Vector3 a = new Vector3(0f, 0f, ct.dur);
        kv.velocity = a;

    }

    // Update is called once per frame
    void Update()
    {
        // Velocity is reset every frame while baslat is true.
        if(lvl13.baslat)
        {
            hizlandir();
        }
    }

    public void hizlandir()
    {
        Vector3 a = new Vector3(0f, 0f, ct.kos - 2);
        kv.velocity = a;
    }

}
