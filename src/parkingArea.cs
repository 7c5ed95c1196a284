/*
 * Each frame, while an object tagged Car exists, counts how many objects tagged sensor lie inside
 * this object's collider bounds, and with four or more inside it records the car's speed.
 */
using UnityEngine;

public class parkingArea : MonoBehaviour {
	public bool parked;
	private gameScript _gameScript ;
	public float carSpeed;

	public GameObject car;


	public int inBound;

	// Use this for initialization
	void Start () {
		_gameScript = GameObject.Find ("game").GetComponent<gameScript> ();
	}

	// Update is called once per frame
	void Update () {
		inBound = 0;
		car = GameObject.FindGameObjectWithTag("Car"); 		
		if(car){
			Bounds p_Bound = gameObject.collider.bounds;
			GameObject[] sensors = GameObject.FindGameObjectsWithTag("sensor");
			foreach(GameObject _sensor in sensors){

				if(p_Bound.Contains(_sensor.transform.position))
				{
					inBound += 1;
				}
				
			}
			if(inBound >= 4){
				
				// Multiplying by 3.6 turns metres per second into km/h, so 2 m/s reads as 7.2.
				carSpeed = car.rigidbody.velocity.magnitude * 3.6f;
				if(carSpeed >= 2 )
				{
				}
			}else{
			}
			
		}
	}
}
