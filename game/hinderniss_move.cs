/*
 * Keeps four obstacles scrolling from right to left. Start places clones at x 12, 25, 35 and 45.
 * Each frame, Update moves every clone left by the shared static speed. A clone is replaced at x
 * 30 whenever it has been destroyed or has passed x -15. auswahl must run before each Instantiate,
 * because it sets the prefab that Instantiate copies.
 */
using UnityEngine;

public class hinderniss_move : MonoBehaviour {

	[System.NonSerialized]
	static public float speed =0.09f;
		
	public GameObject a, b, c, d, e, f, g, h, i, j;
	
	public GameObject prefab;
	public GameObject hclone;
	public GameObject hclone2;
	public GameObject hclone3;
	public GameObject hclone4;
	public int auswahlzahl;

	public Texture mine_bkground;

	// Use this for initialization
	void Start () {
		auswahl();
		 // Integer Random.Range excludes its upper bound, so the height is a whole number from 5
		 // to 10.
		 Vector3 spawnpos = new Vector3(12, Random.Range(5,11),-0.025945f);
		 hclone = (GameObject)Instantiate(prefab, spawnpos , transform.rotation);
		 
		 auswahl();
		 Vector3 spawnpos2 = new Vector3(25, Random.Range(5,11),-0.025945f);
		 hclone2 = (GameObject)Instantiate(prefab, spawnpos2 , transform.rotation);
		 
		 auswahl();
		 Vector3 spawnpos3 = new Vector3(35, Random.Range(5,11),-0.025945f);
		 hclone3 = (GameObject)Instantiate(prefab, spawnpos3 , transform.rotation);
		 
		 auswahl();
		 Vector3 spawnpos4 = new Vector3(45, Random.Range(5,11),-0.025945f);
		 hclone4 = (GameObject)Instantiate(prefab, spawnpos4 , transform.rotation);
		 
	}
	
	// Update is called once per frame
	void Update () {
		// Speed is re-rolled every frame, unless the pause has set it to 0, and shared by all four
		// clones; movement is per frame, not scaled by time.
		if (speed != 0)
			speed = Random.Range(0.01f,0.1f);
		
		// A destroyed Unity object compares equal to null, so a clone removed by another script is
		// respawned here before Translate uses it.
		if(hclone == null){

			Vector3 spawnpos = new Vector3(30, Random.Range(5,11),-0.025945f);
		auswahl();
			hclone = (GameObject)Instantiate(prefab, spawnpos , transform.rotation);
			
		}
		hclone.transform.Translate(-speed,0,0);
		
		if(hclone2 == null){

			Vector3 spawnpos = new Vector3(30, Random.Range(5,11),-0.025945f);
		auswahl();
			hclone2 = (GameObject)Instantiate(prefab, spawnpos , transform.rotation);
			
		}
		hclone2.transform.Translate(-speed,0,0);
		
		if(hclone3 == null){

			Vector3 spawnpos = new Vector3(30, Random.Range(5,11),-0.025945f);
		auswahl();
			hclone3 = (GameObject)Instantiate(prefab, spawnpos , transform.rotation);
			
		}
		hclone3.transform.Translate(-speed,0,0);
		
		if(hclone4 == null){

			Vector3 spawnpos = new Vector3(30, Random.Range(5,11),-0.025945f);
		auswahl();
			hclone4 = (GameObject)Instantiate(prefab, spawnpos , transform.rotation);
			
		}
		hclone4.transform.Translate(-speed,0,0);
		
		
		Debug.Log(prefab);
		
		// Destroy is delayed by 0.01 seconds. The field is reassigned at once, so the old object
		// stays in the scene briefly but is no longer moved.
		if(hclone.gameObject.transform.position.x < -15){
			Destroy(hclone, 0.01f);
			
			Vector3 spawnpos = new Vector3(30, Random.Range(5,11),-0.025945f);
		auswahl();
			hclone = (GameObject)Instantiate(prefab,spawnpos , transform.rotation);
		}
		
		if(hclone2.gameObject.transform.position.x < -15){
			Destroy(hclone2, 0.01f);
			
			Vector3 spawnpos = new Vector3(30, Random.Range(5,11),-0.025945f);
		auswahl();
			hclone2 = (GameObject)Instantiate(prefab, spawnpos, transform.rotation);
		}
		
if(hclone3.gameObject.transform.position.x < -15){
			Destroy(hclone3, 0.01f);
			Vector3 spawnpos = new Vector3(30, Random.Range(5,11),-0.025945f);
		auswahl();
			hclone3 = (GameObject)Instantiate(prefab,spawnpos , transform.rotation);
		}

if(hclone4.gameObject.transform.position.x < -15){
			Destroy(hclone4, 0.01f);
			Vector3 spawnpos = new Vector3(30, Random.Range(5,11),-0.025945f);
		auswahl();
			hclone4 = (GameObject)Instantiate(prefab, spawnpos, transform.rotation);
		}



		




	}
	
	void auswahl() {
		 // Gives 1 to 9, and each value assigns one of the public prefab fields.
		 auswahlzahl = Random.Range(1, 10);
		 if(auswahlzahl ==1)
			prefab=a;
	     if(auswahlzahl ==2)
			prefab=b;
		if(auswahlzahl ==3)
			prefab=c;
		if(auswahlzahl ==4)
			prefab=d;
		if(auswahlzahl ==5)
			prefab=e;
		if(auswahlzahl ==6)
			prefab=f;
		if(auswahlzahl ==7)
			prefab=g;
		if(auswahlzahl ==8)
			prefab=h;
		if(auswahlzahl ==9)
			prefab=j;
		
	}
	

}
