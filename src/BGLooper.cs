/*
 * Randomizes the heights of every object tagged as a pipe, bottom, top, bad pipe or gold pipe when
 * the scene starts, and turns off all of their renderers. Afterwards, whenever one of these
 * objects enters this object's 2D trigger, it is moved forward along x and given a new random
 * height. Ground pieces that enter are shifted forward by a fixed step, and objects tagged Rest
 * are destroyed.
 */
using UnityEngine;

public class BGLooper : MonoBehaviour {
	
	int bgPanels = 2;
	int gPanels = 8;
	public GameObject BgLooper;
	int stateMachine;
	float bgWidth;
	Vector3 pos;
	private GameObject[] Pipes;

	/// <summary>
	/// The forward jump for a recycled pipe piece is pipeCount * 11, so 161 * 11 = 1771 units along
	/// x.
	/// </summary>
	float pipeCount = 161;
	/// <summary>
	/// The float Random.Range picks y within each min/max pair. Pipes use -0.8 to 7.1, while
	/// bottoms and tops use their own narrower bands.
	/// </summary>
	float pipeMin = -0.8f;
	float pipeMax = 7.1f;
	float bottomMax = 8.1f;
	float bottomMin = 6.2f;
	float topMax = 1.9f;
	float topMin = -1.4f;

	// Use this for initialization
	void Start () {
		//initially set pipes to be in a random state
		Pipes = GameObject.FindGameObjectsWithTag("PipeObject");

		GameObject[] PipeBottoms = GameObject.FindGameObjectsWithTag ("Bottom");
		GameObject[] PipeTops = GameObject.FindGameObjectsWithTag ("Top");

		GameObject[] BadPipes = GameObject.FindGameObjectsWithTag ("BadPipe");
		GameObject[] GoldPipes = GameObject.FindGameObjectsWithTag ("GoldPipe");

		// Each loop changes only y and keeps x. GetComponentsInChildren also returns the object's
		// own Renderer, so the parent is hidden as well as its children.
		foreach (GameObject p in Pipes) {
		Vector3 pos = p.transform.position;
		pos.y = Random.Range(pipeMin, pipeMax);
		p.transform.position = pos;
		var renderers = p.GetComponentsInChildren<Renderer>();
		foreach (Renderer rend in renderers){
		rend.enabled = false;
		}
		}
		foreach (GameObject b in PipeBottoms) {
		Vector3 pos = b.transform.position;
		pos.y = Random.Range(bottomMin, bottomMax);
		b.transform.position = pos;
				var renderers = b.GetComponentsInChildren<Renderer>();
				foreach (Renderer rend in renderers){
					rend.enabled = false;
				}
		}
		foreach (GameObject t in PipeTops) {
		Vector3 pos = t.transform.position;
		pos.y = Random.Range(topMin, topMax);
		t.transform.position = pos;
				var renderers = t.GetComponentsInChildren<Renderer>();
				foreach (Renderer rend in renderers){
					rend.enabled = false;
				}
		}
				foreach (GameObject t in BadPipes) {
					Vector3 pos = t.transform.position;
					pos.y = Random.Range(pipeMin, pipeMax);
					t.transform.position = pos;
					var renderers = t.GetComponentsInChildren<Renderer>();
					foreach (Renderer rend in renderers){
						rend.enabled = false;
					}
				}

				foreach (GameObject t in GoldPipes) {
					Vector3 pos = t.transform.position;
					pos.y = Random.Range(pipeMin, pipeMax);
					t.transform.position = pos;
					var renderers = t.GetComponentsInChildren<Renderer>();
					foreach (Renderer rend in renderers){
						rend.enabled = false;
					}
				}
		
	}
	
	// Update is called once per frame
	void Update () {

	}
	
	void OnTriggerEnter2D(Collider2D collider)
	{if( collider.tag == "Ground"){
			// The cast assumes a Ground collider is a BoxCollider2D. Any other collider type would
			// throw InvalidCastException here.
			bgWidth = ((BoxCollider2D) collider).size.x;
			pos = collider.transform.position;
			// The ground always moves by a fixed 15.5 along x, whatever its measured width.
			pos.x += 15.5f;
			collider.transform.position = pos;}
		else if (collider.gameObject.tag == "PipeObject" || collider.gameObject.tag == "GoldPipe" || collider.gameObject.tag == "BadPipe") {
			
			pos = collider.transform.position;
			pos.y = Random.Range(pipeMin, pipeMax);
			// Because x is added to the current position, a pipe at x = 5 moves to 1776.
			pos.x += pipeCount * 11f;
			collider.transform.position = pos;
			
			Renderer[] renderers = collider.GetComponentsInChildren<Renderer>();
			
			foreach (Renderer rend in renderers){
				rend.enabled = false;
			}
		} else if (collider.gameObject.tag == "Bottom") {
			
			pos = collider.transform.position;
			pos.y = Random.Range(bottomMin, bottomMax);
			pos.x += pipeCount * 11f;
			collider.transform.position = pos;
			
			Renderer[] renderers = collider.GetComponentsInChildren<Renderer>();
			
			foreach (Renderer rend in renderers){
				rend.enabled = false;
			}
		} else if (collider.gameObject.tag == "Top") {
			
			pos = collider.transform.position;
			pos.y = Random.Range(topMin, topMax);
			pos.x += pipeCount * 11f;
			collider.transform.position = pos;
			
			Renderer[] renderers = collider.GetComponentsInChildren<Renderer>();
			
			foreach (Renderer rend in renderers){
				rend.enabled = false;
			}
		} else if (collider.tag == "Rest"){
			// Rest objects are destroyed rather than recycled.
			Destroy(collider.gameObject);
		}

		
	}
}
