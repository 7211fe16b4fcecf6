/*
 * Runs a level with the same layout as Level07 but a different script. Start sets skorkiyas, runs
 * the controller's intro whenever ananinki[cl] is 0, and maps the ground and light enums from
 * sancak to a material and to rendupdate, followed by matemisik. It then spawns the starting
 * terrain and starts dalgalar and terra together. dalgalar waits on sancak groups, the SB_
 * methods' returned durations, and single large pieces and coins. terra keeps spawning side pieces
 * at z = 54 until dalgalar raises winzonegel.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Level08 : MonoBehaviour {
	public oyunkontrol annen;
	public sancak sancaktut;
	zemininit zeminkod;
	renkinit renkkod;
	int zkod;
	int rkod;
	/// <summary>
	/// Set by dalgalar near the end and never cleared, which switches terra to end pieces only.
	/// </summary>
	bool winzonegel=false;
	bool nehirgel=false;

	public scrollBG scrollBGtut;
	public gunes gunestut;

	public GameObject[] dusmanlar; //0 basic 1 tank 2 boss
	public GameObject[] engeller; //0 tas 1 is aliminda bas 2 is aliminda mesh 3 is aliminda col
	public GameObject[] ganimet; //0 para
	public GameObject[] buyukler; //0 caliminda bas 1 caliminda mesh 2 caliminda col
	public GameObject[] yanlar; //0 yanson 1 yanson 2 yanson 3 yanson 4 solcevre 5 sagcevre
	public GameObject Baslangic_terra;
	public GameObject winzone;
	/// <summary>
	/// Supplies the y of 0 and z of 54 for terra's spawn point. The x value is never read.
	/// </summary>
	Vector3 pozisyondeger = new Vector3(-4,0,54);

	public int cl;

	void Start()
	{
		// GetInt returns 0 if "cl" was never saved, and that value indexes ananinki below.
		cl = PlayerPrefs.GetInt("cl");

		// Start needs scene objects tagged GameController, zemin and isik. Without them,
		// FindWithTag returns null and the GetComponent call after it throws.
		GameObject dortGcontrol = GameObject.FindWithTag("GameController");
		annen = dortGcontrol.GetComponent<oyunkontrol>();

		annen.skorkiyas = 320;

		// Runs whenever ananinki[cl] is 0, here in Start, with no wait and no counter change.
		if (annen.ananinki[cl]==0)
		{
			annen.gamefromblack();
			Instantiate(annen.haberci);
		}
		
		
		//zemin sancaktan zeminkod a
		//bu kodlari scrolBG de materyallerin indekslerine zkod pkod olarak uygularim
		sancaktut = GetComponent<sancak>();
		
		zeminkod = sancaktut.zemininitsecimi;
		
		// Gives indices 0 to 7 into scrollBG.materyal, so that array needs at least eight entries.
		// Unlisted values leave zkod at 0.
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
		
		// Gives 0 to 4 for rendupdate. Unlisted values leave rkod at 0.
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
		gunestut.matemisik();
		//gunes scriptinde rendupdate i calistirarak isiklandirmayi ayarlar
		
		Instantiate(Baslangic_terra);

		// dalgalar hits its first wait before terra starts, so terra's flag reset cannot undo
		// anything dalgalar has set.
		StartCoroutine(dalgalar());
		StartCoroutine(terra());
	}
	
	IEnumerator terra()
	{
		Vector3 pok = new Vector3(Random.Range(-10f,-6f), pozisyondeger.y, pozisyondeger.z);
		Quaternion rok = Quaternion.identity;
		bool soliri=false;
		bool sagiri=false;
		bool normalgel=true;
		
		nehirgel = false;
		winzonegel = false;
		
		while(true)
		{
			int loto = Random.Range(0,100);

			
		
			// About a 7 percent chance per pass. The inner roll gives 0 to 3, and only 0 or 1 arms
			// a run, while a 2 or 3 still leaves normalgel false.
			if(loto<7)
			{
				Debug.Log("loto tuttu");
				normalgel = false;
				
				loto = Random.Range(0,4);//varyasyon fazla random kimsenin kandiramayacagi sekilde, rastgele ama denengi boyle olacak deyince olan seyler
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
			
			// Once winzonegel is set, both runs and the normal pattern are gated off, so only this
			// pair repeats, every 0.8 seconds.
			if(winzonegel==true)//winzonegeldiyse normal sartlarda ona doner
			{
				normalgel=false;
				
				//en son doseme gibiler
				yanal = yanlar[Random.Range(0,4)];
				
				pok.x = Random.Range(-11f, -9f);
				Instantiate(yanal, pok, rok);
				
				pok.x = Random.Range(9.5f, 13.5f);
				Instantiate(yanal, pok, rok);

				yield return new WaitForSeconds(0.8f);

			}
			
			if (nehirgel==true)//geldiyse asagidaki grubu dondurur
			{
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
			// seconds, with yanlar[4] on the centre line. Resetting normalgel lets the normal
			// block follow in the same pass.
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
					Instantiate(yanlar[4], pok, rok);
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
			
			// The right-started run lays a double wall on the left in four steps 0.2 seconds
			// apart, with yanlar[5] placed at x = 9.
			if(sagiri==true && nehirgel==false && winzonegel==false)
			{
				//sagda basla
				//sol surekli
				yanal = yanlar[Random.Range(0,3)];

				//overrun engelleyici
				pok.x = Random.Range(-10f,-6f);
				Instantiate(yanal, pok, rok);
				
				pok.x = 9;
				if(nehirgel==false)
				{
					Instantiate(yanlar[5], pok, rok);
				}
				
				
				//tek duvar sertlesiyor
				pok.x = Random.Range(-10f,-6f);
				Instantiate(yanal, pok, rok);
				pok.x = Random.Range(-13f,-11f);
				// Each step draws a new outer prefab, and the next step's inner piece reuses it.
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

			// Lays two pieces per side, with the right pair sharing one prefab, then pauses 0.2
			// seconds.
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
		//=================dalgalar
		//1. dalga basla
		Vector3 pozisyon = new Vector3(Random.Range(-4f,4f), 0, 54);
		Quaternion rotasyon = Quaternion.identity;

		yield return new WaitForSeconds(1f);
		
		// Yielding on StartCoroutine holds the script until the sancak group finishes.
		yield return StartCoroutine(sancaktut.D2_KE4(3,1, dusmanlar[0],dusmanlar[1], engeller[0],engeller[1],engeller[2],engeller[3]));
		yield return new WaitForSeconds(0.2f);
		// SB_A runs when this line is reached, and its returned float is the wait. The obstacle is
		// drawn uniformly from all of engeller, so that array must not be empty.
		yield return new WaitForSeconds(sancaktut.SB_A(1,dusmanlar[0],dusmanlar[0],engeller[Random.Range(0,engeller.Length)]));
		yield return new WaitForSeconds(0.2f);
		// SB_F_1 gets only the first two obstacles. Its returned value sets the pause before the
		// large piece.
		yield return new WaitForSeconds(sancaktut.SB_F_1(1,engeller[0],engeller[1]));
		yield return new WaitForSeconds(0.2f);
		pozisyon.x=2;
		yield return new WaitForSeconds(0.2f);
		
		Instantiate(buyukler[0], pozisyon, rotasyon);
		
		yield return new WaitForSeconds(0.6f);
		
		yield return StartCoroutine(sancaktut.D2_KE4(3,1, dusmanlar[0],dusmanlar[1], engeller[0],engeller[1],engeller[2],engeller[3]));

		yield return new WaitForSeconds(0.2f);
		pozisyon.x = 1.5f;
		
		// The coin and its 0.5-second pause happen only while kalanganimet is above zero, so
		// skipping them moves later waves earlier.
		if (annen.kalanganimet>0)
		{
			Instantiate(ganimet[0], pozisyon, rotasyon);
			yield return new WaitForSeconds(0.5f);
		}
		
		yield return StartCoroutine(sancaktut.D2_KE4(4,1, dusmanlar[0],dusmanlar[1], engeller[0],engeller[1],engeller[2],engeller[3]));

		yield return new WaitForSeconds(0.2f);

		pozisyon.x=-2;
		yield return new WaitForSeconds(0.2f);
		
		Instantiate(buyukler[0], pozisyon, rotasyon);
		
		yield return new WaitForSeconds(0.2f);
		
		yield return StartCoroutine(sancaktut.D2_KE4(3,1, dusmanlar[0],dusmanlar[1], engeller[0],engeller[1],engeller[2],engeller[3]));

		yield return new WaitForSeconds(0.2f);
		
		// This large piece is the only one given a random x, from −4 to 4.
		pozisyon.x = Random.Range(-4f,4f);
		yield return new WaitForSeconds(0.2f);
		
		Instantiate(buyukler[1], pozisyon, rotasyon);
		
		yield return new WaitForSeconds(0.2f);
		
		yield return StartCoroutine(sancaktut.D2_KE4(3,1, dusmanlar[0],dusmanlar[1], engeller[0],engeller[1],engeller[2],engeller[3]));
		yield return new WaitForSeconds(0.2f);
		// Like SB_A, SB_D1 spawns immediately and returns the time to wait.
		yield return new WaitForSeconds(sancaktut.SB_D1(1,dusmanlar[0],dusmanlar[1],engeller[Random.Range(0,engeller.Length)]));
		yield return new WaitForSeconds(0.2f);
		pozisyon.x=3;
		yield return new WaitForSeconds(0.2f);

		Instantiate(buyukler[0], pozisyon, rotasyon);
		
		yield return new WaitForSeconds(0.2f);
		
		yield return StartCoroutine(sancaktut.D2_KE4(2,1, dusmanlar[0],dusmanlar[1], engeller[0],engeller[1],engeller[2],engeller[3]));
		
		pozisyon.x = 3.5f;
		
		if (annen.kalanganimet>0)
		{
			Instantiate(ganimet[0], pozisyon, rotasyon);
			yield return new WaitForSeconds(0.2f);
		}
		
		// SB_B_R takes no leading count argument, unlike the other SB_ calls. Its returned value
		// still becomes the wait.
		yield return new WaitForSeconds(sancaktut.SB_B_R(dusmanlar[0],dusmanlar[1],engeller[Random.Range(0,engeller.Length)]));
		yield return new WaitForSeconds(0.2f);

		yield return StartCoroutine(sancaktut.D2_KE4(3,1, dusmanlar[0],dusmanlar[1], engeller[0],engeller[1],engeller[2],engeller[3]));
		yield return new WaitForSeconds(0.2f);
		
		// Switches terra to its end pattern for good. One second later the winzone spawns unless
		// oyunbitti is set, and then this coroutine ends.
		winzonegel=true;
		
		yield return new WaitForSeconds(1f);
		
		if ( annen.oyunbitti==false )
		{
			Instantiate(winzone);
		}
		
	}
}
