using UnityEngine;

public class engelyuru : MonoBehaviour
{
	//ANA ENGEL DURMA KODU

	Rigidbody kv;

	// Start is called before the first frame update
	void Start()
	{
		kv = GetComponent<Rigidbody>();
		Vector3 zort = new Vector3(0, 0, ct.dur);
		// Obstacles move at the stop speed, the same z-speed used by stopped enemies.
		kv.velocity = zort;
	}

	void OnTriggerEnter(Collider silindisi)
	{
		// Obstacles tagged ganimet let projectiles pass and are not moved to the quay.
		if (silindisi.tag == "ok" && tag != "ganimet")  {
			Destroy(silindisi.gameObject);
		}
		if (silindisi.tag == "dusmanok" && tag != "ganimet")  {
			Destroy(silindisi.gameObject);
		}
		if (silindisi.tag == "rihtim" && tag != "ganimet") {
			// Snaps to the fixed quay lane x = 1.4, height 0.2, and keeps the current z.
			kv.position = new Vector3(1.4f, 0.2f, kv.position.z);
		}
		
	}
}
