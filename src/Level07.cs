/*
 * Runs one level. Start configures the shared controller, the ground material and the lighting
 * from selections on the sibling sancak component, spawns the starting terrain, and then starts
 * two coroutines that run side by side. dalgalar plays a fixed, timed script of enemy and obstacle
 * groups, mostly by waiting on sancak coroutines. terra loops forever, spawning side pieces at z =
 * 54. The two coroutines share only the nehirgel and winzonegel fields: dalgalar raises them and
 * terra reacts on its next pass.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Level07 : MonoBehaviour {
	public oyunkontrol annen;
	public sancak sancaktut;
	zemininit zeminkod;
	renkinit renkkod;
	int zkod;
	int rkod;

	public scrollBG scrollBGtut;
	public gunes gunestut;

	public GameObject[] dusmanlar; //0 basic 1 tank 2 boss
	public GameObject[] engeller; //0 tas 1 is aliminda bas 2 is aliminda mesh 3 is aliminda col
	public GameObject[] ganimet; //0 para
	public GameObject[] buyukler; //0 caliminda bas 1 caliminda mesh 2 caliminda col
	public GameObject[] yanlar; //0 yanson 1 yanson 2 yanson 3 yanson 4 solcevre 5 sagcevre
	public GameObject Baslangic_terra;
	public GameObject winzone;

	public int cl;
	/// <summary>
	/// Raised by dalgalar after its last wave. terra never clears it, so from then on terra only
	/// lays the paired end pieces.
	/// </summary>
	bool winzonegel=false;
	/// <summary>
	/// A one-shot request from dalgalar. terra handles it once, then clears it and returns to the
	/// normal pattern.
	/// </summary>
	bool nehirgel=false;

	void Start()
	{
		// The value saved under key "cl" indexes the controller's ananinki and tutinki arrays in
		// dalgalar. GetInt returns 0 if the key was never saved.
		cl = PlayerPrefs.GetInt("cl");

		// Start needs scene objects tagged GameController, zemin and isik. FindWithTag returns
		// null when no such object exists, and the GetComponent call after it then throws.
		GameObject dortGcontrol = GameObject.FindWithTag("GameController");
		annen = dortGcontrol.GetComponent<oyunkontrol>();

		annen.skorkiyas = 700;
		
		//zemin sancaktan zeminkod a
		//bu kodlari scrolBG de materyallerin indekslerine zkod pkod olarak uygularim
		sancaktut = GetComponent<sancak>();
		zeminkod = sancaktut.zemininitsecimi;
		// Maps the ground enum to an index into scrollBG.materyal, so that array needs at least
		// eight entries. An enum value not listed here leaves zkod at its default of 0.
		switch (zeminkod)
		{
			case zemininit.cimen : zkod = 0;
			break;
			
			case zemininit.cimenaydin : zkod = 1;
			break;
			
			case zemininit.cimensari : zkod = 2;
			break;
			
			case zemininit.corak : zkod = 3;
			break;
			
			case zemininit.kayalik : zkod = 4;
			break;
			
			case zemininit.kum : zkod = 5;
			break;
			
			case zemininit.camur : zkod = 6;
			break;
			
			case zemininit.kar : zkod = 7;
			break;
		}
		
		GameObject scrollBGcontrol = GameObject.FindWithTag("zemin");
		scrollBGtut = scrollBGcontrol.GetComponent<scrollBG>();

		scrollBGtut.rendeci.sharedMaterial = scrollBGtut.materyal[zkod];

		//renkin kodu sancaktan alinir
		//her level kendi renkini alir
		renkkod = sancaktut.renkinitsecimi;
		
		// Maps the light colour to an index from 0 to 4 for rendupdate. An unlisted value leaves
		// rkod at 0.
		switch (renkkod)
		{	
			case renkinit.kirmizi : rkod = 0;
			break;
			
			case renkinit.mavi : rkod = 1;
			break;
			
			case renkinit.yesil : rkod = 2;
			break;
			
			case renkinit.beyaz : rkod = 3;
			break;
			
			case renkinit.kahve : rkod = 4;
			break;
		}
		
		GameObject isikcontrol = GameObject.FindWithTag("isik");
		gunestut = isikcontrol.GetComponent<gunes>();
		
		gunestut.rendupdate(rkod);
		//gunes scriptinde rendupdate i calistirarak isiklandirmayi ayarlar

		Instantiate(Baslangic_terra);

		// dalgalar reaches its first wait before terra starts. terra's reset of both flags
		// therefore happens before dalgalar can raise either one.
		StartCoroutine(dalgalar());
		StartCoroutine(terra());
	}
	
	IEnumerator terra()
	{
		// Only y = 0 and z = 54 matter here, because every branch below overwrites x before
		// spawning.
		Vector3 pok = new Vector3(Random.Range(-10f,-6f), 0, 54);
		Quaternion rok = Quaternion.identity;

		bool soliri=false;
		bool sagiri=false;
		bool normalgel=true;
		winzonegel = false;
		nehirgel = false;
		
		while(true)
		{
			// Each pass rolls 0 to 99. A roll below 5, about a 5 percent chance, arms one of the
			// two one-sided wall runs and suspends the normal pattern until that run ends.
			int loto = Random.Range(0,100);
			
			if(loto<5)
			{
				Debug.Log("loto tuttu");
				normalgel = false;
				
				// Integer Random.Range excludes its upper bound, so this gives 0 or 1 and one side
				// is always armed.
				loto = Random.Range(0,2);//varyasyon fazla random kimsenin kandiramayacagi sekilde, rastgele ama denengi boyle olacak deyince olan seyler
				if(loto==0)
				{
					soliri = true;
				}
				if(loto==1)
				{
					sagiri=true;
				}
			}
			
			GameObject yanal;
			
			// Once winzonegel is set, it blocks both runs and the normal pattern, so only this
			// block repeats, laying one pair every 0.6 seconds. A run armed during this phase
			// stays pending.
			if(winzonegel)//winzonegeldiyse normal sartlarda ona doner
			{
				normalgel=false;
				
				//en son doseme gibiler
				yanal = yanlar[Random.Range(0,4)];
				
				pok.x = Random.Range(-11f, -9f);
				Instantiate(yanal, pok, rok);
				
				pok.x = Random.Range(9.5f, 13.5f);
				Instantiate(yanal, pok, rok);
				yield return new WaitForSeconds(0.6f);
			}
			
			if (nehirgel)//geldiyse asagidaki grubu dondurur
			{
				// Lays one pair farther out than the normal pattern, then waits 0.8 seconds. After
				// that, normal spawning resumes in this same pass.
				yield return new WaitForSeconds(0.2f);
			
				yanal = yanlar[Random.Range(0,3)];

				//normal yola dokunmayan duvarlar
				pok.x = Random.Range(-11f, -7f);
				Instantiate(yanal, pok, rok);
			
				pok.x = Random.Range(7.5f, 13.5f);
				Instantiate(yanal, pok, rok);

				yield return new WaitForSeconds(0.8f);
				
				nehirgel = false;
				normalgel = true;
			}
			
			// The left-started run lays five pieces on the right, at x 6 to 13.5, over about 1.1
			// seconds, and places yanlar[5] on the centre line. Resetting normalgel at the end
			// lets the normal block run in the same pass.
			if(soliri==true && nehirgel==false && winzonegel==false)
			{
				//solda basla
				//sag surekli
				yanal = yanlar[Random.Range(0,3)];

				//overrun engelleyici
				pok.x = Random.Range(6f,13.5f);
				Instantiate(yanal, pok, rok);

				pok.x = 0;
				if (nehirgel==false && winzonegel==false)
				{
					Instantiate(yanlar[5], pok, rok);
				}
				
				//tek duvar sertlesiyor
				pok.x = Random.Range(6f,13.5f);
				Instantiate(yanal, pok, rok);
				yield return new WaitForSeconds(0.2f);

				pok.x = Random.Range(6f,13.5f);
				Instantiate(yanal, pok, rok);
				yield return new WaitForSeconds(0.2f);
			
				pok.x = Random.Range(6f,13.5f);
				Instantiate(yanal, pok, rok);
				yield return new WaitForSeconds(0.2f);
			
				pok.x = Random.Range(6f,13.5f);
				Instantiate(yanal, pok, rok);
				yield return new WaitForSeconds(0.5f);
				
				soliri = false;
				normalgel = true;
			}
			
			// The right-started run lays a double wall on the left, at x −10 to −6 plus −13 to
			// −11, in seven steps 0.2 seconds apart (about 1.4 seconds). It places yanlar[4] on
			// the centre line.
			if(sagiri==true && nehirgel==false && winzonegel==false)
			{
				//sagda basla
				//sol surekli
				yanal = yanlar[Random.Range(0,3)];

				//overrun engelleyici
				pok.x = Random.Range(-10f,-6f);
				Instantiate(yanal, pok, rok);

				pok.x = 0;
				if (nehirgel==false && winzonegel==false)
				{
					Instantiate(yanlar[4], pok, rok);
				}

				pok.x = Random.Range(-10f,-6f);
				Instantiate(yanal, pok, rok);
				
				pok.x = Random.Range(-13f,-11f);
				// The outer piece draws a new prefab at each step, and the next step's inner piece
				// reuses that prefab.
				yanal = yanlar[Random.Range(0,3)];
				Instantiate(yanal, pok, rok);
				yield return new WaitForSeconds(0.2f);

				pok.x = Random.Range(-10f,-6f);
				Instantiate(yanal, pok, rok);
				pok.x = Random.Range(-13f,-11f);
				yanal = yanlar[Random.Range(0,3)];
				Instantiate(yanal, pok, rok);
				yield return new WaitForSeconds(0.2f);
			
				pok.x = Random.Range(-10f,-6f);
				Instantiate(yanal, pok, rok);
				pok.x = Random.Range(-13f,-11f);
				yanal = yanlar[Random.Range(0,3)];
				Instantiate(yanal, pok, rok);
				yield return new WaitForSeconds(0.2f);

				pok.x = Random.Range(-10f,-6f);
				Instantiate(yanal, pok, rok);
				pok.x = Random.Range(-13f,-11f);
				yanal = yanlar[Random.Range(0,3)];
				Instantiate(yanal, pok, rok);
				yield return new WaitForSeconds(0.2f);
				
				pok.x = Random.Range(-10f,-6f);
				Instantiate(yanal, pok, rok);
				pok.x = Random.Range(-13f,-11f);
				yanal = yanlar[Random.Range(0,3)];
				Instantiate(yanal, pok, rok);
				yield return new WaitForSeconds(0.2f);

				pok.x = Random.Range(-10f,-6f);
				Instantiate(yanal, pok, rok);
				pok.x = Random.Range(-13f,-11f);
				yanal = yanlar[Random.Range(0,3)];
				Instantiate(yanal, pok, rok);
				yield return new WaitForSeconds(0.2f);
				
				pok.x = Random.Range(-10f,-6f);
				Instantiate(yanal, pok, rok);
				pok.x = Random.Range(-13f,-11f);
				yanal = yanlar[Random.Range(0,3)];
				Instantiate(yanal, pok, rok);
				yield return new WaitForSeconds(0.2f);


				sagiri = false;
				normalgel = true;
			}

			// Lays two pieces on each side, and the right pair shares one prefab. The pass then
			// pauses 0.2 seconds before the next roll.
			if(normalgel==true && winzonegel==false)//normal gamepley yolu kapatan random yollar. kapatmayanlarda dusman iceriyor
			{
				pok.x = Random.Range(-10f,-6f);
				yanal = yanlar[Random.Range(0,4)];
				Instantiate(yanal, pok, rok);
			
				pok.x = Random.Range(-13f,-11f);
				yanal = yanlar[Random.Range(0,4)];
				Instantiate(yanal, pok, rok);
	
				pok.x = Random.Range(11f,13f);
				yanal = yanlar[Random.Range(0,4)];
				Instantiate(yanal, pok, rok);
			
				pok.x = Random.Range(6f,12f);
				Instantiate(yanal, pok, rok);
			
				yield return new WaitForSeconds(0.2f);
			}
		}
	}
	
	IEnumerator dalgalar()
	{
		// The controller's intro runs only when ananinki[cl] is 0 and tutinki[cl] is positive. The
		// decrement comes after the 1.2-second wait, and the positive check keeps tutinki from
		// going below zero here.
		if (annen.ananinki[cl]==0 && annen.tutinki[cl]>0)
		{
			annen.gamefromblack();
			Instantiate(annen.haberci);
			yield return new WaitForSeconds(1.2f);
			annen.tutinki[cl]--;
		}
		
		//=================dalgalar
		//1. dalga basla
		Vector3 pozisyon = new Vector3(Random.Range(-4f,4f), 0, 54);
		Quaternion rotasyon = Quaternion.identity;

		yield return new WaitForSeconds(1f);
		
		// Yielding on StartCoroutine waits for the sancak group to finish, so each step of the
		// script starts only after the previous one ends.
		yield return StartCoroutine(sancaktut.D4_KE7(1, dusmanlar[0],dusmanlar[1],dusmanlar[0],dusmanlar[0], engeller[0],engeller[0],engeller[1],engeller[2],engeller[3],engeller[0],engeller[1]));
		yield return StartCoroutine(sancaktut.D4_KE7(1, dusmanlar[0],dusmanlar[1],dusmanlar[0],dusmanlar[0], engeller[0],engeller[0],engeller[1],engeller[2],engeller[3],engeller[0],engeller[1]));

		yield return new WaitForSeconds(0.5f);
		pozisyon.x=-2;
		// The coin spawns only while kalanganimet is above zero. Its 0.2-second pause is skipped
		// along with it, which moves every later wave earlier.
		if (annen.kalanganimet>0)
		{
			Instantiate(ganimet[0], pozisyon, rotasyon);
			yield return new WaitForSeconds(0.2f);
		}
		
		yield return StartCoroutine(sancaktut.D2_KE4(2,1, dusmanlar[0],dusmanlar[1], engeller[0],engeller[1],engeller[2],engeller[3]));

		// Asks terra for its wider pair on terra's next pass, 0.6 seconds before the large piece
		// at x = 4.5.
		nehirgel = true;
		yield return new WaitForSeconds(0.6f);
		pozisyon.x = 4.5f;
		Instantiate(buyukler[0],pozisyon,rotasyon);
		
		yield return new WaitForSeconds(2f);
		
		yield return StartCoroutine(sancaktut.D2_KE4(2,1, dusmanlar[0],dusmanlar[1], engeller[0],engeller[1],engeller[2],engeller[3]));
		yield return new WaitForSeconds(0.2f);
		// SB_D2 runs as soon as this line is reached, and the float it returns becomes the wait.
		// The obstacle is drawn uniformly from all of engeller, so that array must not be empty.
		yield return new WaitForSeconds(sancaktut.SB_D2(1, dusmanlar[0],dusmanlar[1], engeller[Random.Range(0,engeller.Length)]));
		yield return new WaitForSeconds(0.2f);
		pozisyon.x=-3;
		if (annen.kalanganimet>0)
		{
			Instantiate(ganimet[0], pozisyon, rotasyon);
			yield return new WaitForSeconds(0.2f);
		}
		
		yield return StartCoroutine(sancaktut.D2_KE4(8,1, dusmanlar[0],dusmanlar[1], engeller[0],engeller[1],engeller[2],engeller[3]));
		yield return StartCoroutine(sancaktut.D4_KE7(1, dusmanlar[0],dusmanlar[1],dusmanlar[0],dusmanlar[0], engeller[0],engeller[0],engeller[1],engeller[2],engeller[3],engeller[0],engeller[1]));
		
		// Switches terra to its end pattern for good. One second later the winzone spawns unless
		// oyunbitti is set. This coroutine then ends while terra keeps looping.
		winzonegel=true;
		
		yield return new WaitForSeconds(1f);
		
		if ( annen.oyunbitti==false )
		{
			Instantiate(winzone);
		}
		
		
	}
}
