using UnityEngine;
using System.Linq;

public class changeObje : MonoBehaviour {

	public GameObject prefab;

	// Use this for initialization
	void Start () {
		// Each child is swapped for a prefab copy kept at the same position and rotation.
		foreach (Transform child in gameObject.transform.Cast<Transform> ().ToArray ()) {
			GameObject newbarrel = (GameObject)Instantiate (prefab, child.transform.position, child.transform.rotation);
			newbarrel.transform.parent = transform;
			Destroy (child.gameObject);		
		}
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
