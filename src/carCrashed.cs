using UnityEngine;

public class carCrashed : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {

		// Below a height of -100 the car has fallen off the map, so the game resets it.
		if (transform.position.y < -100)
			GameObject.Find ("game").GetComponent<gameScript> ().restartGame ();
	}

	void OnCollisionEnter(Collision col){
		if (col.gameObject.tag == "crashedItem") {
		}

	}
}
