/*
 * Turns mouse taps into spot-the-difference results during play. Each frame, Update runs only when
 * GameManager.startNow and canControl are both set; it calls Differ1, then TableError, then clears
 * onTarget. Differ1 casts the pointer ray against five pairs of indicator colliders gathered in
 * Start. A click on a pair disables it, shows its renderers and sets the matching GameManager
 * flag, and hovering any pair sets onTarget. TableError reads onTarget, so a click on the table
 * counts as a miss only when Differ1 found no indicator under the pointer in that same frame.
 */
using UnityEngine;

public class Difference : MonoBehaviour {

	public GameObject[] differIndic;
	Collider[] differIndicColliders;
	Renderer[] differIndicRenderers;

	public GameObject theTable;
	Collider theTableCollider;

	/// <summary>
	/// True while the pointer is over an indicator in the current frame; Differ1 sets it,
	/// TableError reads it, and Update resets it.
	/// </summary>
	public bool onTarget;

	public AudioClip correctSound1;
	public AudioClip correctSound2;

	public AudioClip wrongSound1;
	public AudioClip wrongSound2;

	public PinchZoom pinch_instance;

	void Start(){
		pinch_instance = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<PinchZoom>();
		GameObject trigger = GameObject.FindGameObjectWithTag("Trigger");
		// The indicators are the children of the object tagged Trigger, in child order. Differ1
		// reads indices 0 through 9, so that object needs at least ten children, and each
		// consecutive pair (0-1, 2-3, and so on) forms one difference.
		differIndic = new GameObject[trigger.transform.childCount];
		
		for(int i = 0; i < trigger.transform.childCount; i++){
			differIndic[i] = trigger.transform.GetChild(i).gameObject;
		}

		differIndicColliders = new Collider[differIndic.Length];
		differIndicRenderers = new Renderer[differIndic.Length];

		for (int i = 0, ie = differIndic.Length; i < ie; i++) {
			differIndicColliders[i] = differIndic[i].GetComponent<Collider>();
			differIndicRenderers[i] = differIndic[i].GetComponent<Renderer>();
		}

		theTableCollider = theTable.GetComponent<Collider>();

	}


	public void Differ1(){
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

		// While a pinch gesture is under way no indicator is tested, so onTarget stays false for
		// this frame.
		if(!pinch_instance.startedPinch){
			RaycastHit hit;

			// A hit on either collider of the pair counts; 100 is the maximum ray length in world
			// units.
			if(differIndicColliders[0].Raycast(ray, out hit, 100) || differIndicColliders[1].GetComponent<Collider>().Raycast(ray, out hit, 100)){
				onTarget = true;
				if(Input.GetMouseButtonDown(0)){
					if(optionsManager.soundMute == "false"){
						SoundManager.instance.RandomiseSfx(correctSound1, correctSound2);
					}
					// Disabling both colliders and enabling both renderers marks the difference in
					// both places at once and takes the pair out of further clicks.
					differIndicColliders[0].enabled = false;
					differIndicColliders[1].enabled = false;
					GameManager.differ1found = true;
					differIndicRenderers[0].enabled = true;
					differIndicRenderers[1].enabled = true;
				}
			}
			
			// Pairs 2-3, 4-5, 6-7 and 8-9 repeat the same steps and set differ2found through
			// differ5found.
			if(differIndicColliders[2].Raycast(ray, out hit, 100) || differIndicColliders[3].Raycast(ray, out hit, 100)){
				onTarget = true;
				if(Input.GetMouseButtonDown(0)){
					if(optionsManager.soundMute == "false"){
						SoundManager.instance.RandomiseSfx(correctSound1, correctSound2);
					}
					differIndicColliders[2].enabled = false;
					differIndicColliders[3].enabled = false;
					GameManager.differ2found = true;
					differIndicRenderers[2].enabled = true;
					differIndicRenderers[3].enabled = true;
				}
			}

			if(differIndicColliders[4].Raycast(ray, out hit, 100) || differIndicColliders[5].Raycast(ray, out hit, 100)){
				onTarget = true;
				if(Input.GetMouseButtonDown(0)){
					if(optionsManager.soundMute == "false"){
						SoundManager.instance.RandomiseSfx(correctSound1, correctSound2);
					}
					differIndicColliders[4].enabled = false;
					differIndicColliders[5].enabled = false;
					GameManager.differ3found = true;
					differIndicRenderers[4].enabled = true;
					differIndicRenderers[5].enabled = true;
				}
			}
			
			if(differIndicColliders[6].Raycast(ray, out hit, 100) || differIndicColliders[7].Raycast(ray, out hit, 100)){
				onTarget = true;
				if(Input.GetMouseButtonDown(0)){
					if(optionsManager.soundMute == "false"){
						SoundManager.instance.RandomiseSfx(correctSound1, correctSound2);
					}
					differIndicColliders[6].enabled = false;
					differIndicColliders[7].enabled = false;
					GameManager.differ4found = true;
					differIndicRenderers[6].enabled = true;
					differIndicRenderers[7].enabled = true;
				}
			}
			
			if(differIndicColliders[8].Raycast(ray, out hit, 100) || differIndicColliders[9].Raycast(ray, out hit, 100)){
				onTarget = true;
				if(Input.GetMouseButtonDown(0)){
					if(optionsManager.soundMute == "false"){
						SoundManager.instance.RandomiseSfx(correctSound1, correctSound2);
					}
					differIndicColliders[8].enabled = false;
					differIndicColliders[9].enabled = false;
					GameManager.differ5found = true;
					differIndicRenderers[8].enabled = true;
					differIndicRenderers[9].enabled = true;
				}
			}
		}
	}

	public void TableError(){
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		RaycastHit hit;
		
		if(!onTarget){
			if(theTableCollider.Raycast(ray, out hit, 100)){
				if(Input.GetMouseButtonDown(0)){
					if(optionsManager.soundMute == "false"){
						SoundManager.instance.RandomiseSfx(wrongSound1, wrongSound2);
					}
						// Each wrong tap adds one to TimeBar.timeOffset.
						TimeBar.timeOffset += 1;
						Debug.Log("Time Off Set");
				}
			}
		}
	}
	
	void Update () {
		if(GameManager.startNow && GameManager.canControl){
			Differ1();
			TableError();
			// Cleared after both checks so the next frame starts with no target until Differ1
			// finds one again.
			onTarget = false;
		}
	}
}
