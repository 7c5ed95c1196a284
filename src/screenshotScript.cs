using UnityEngine;

public class screenshotScript : MonoBehaviour {
	public GameObject[] car;
	public GameObject Car;
	public int i;
	public Transform ps;
	public bool flag;
	public float time=1;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// flag ignores further presses until the timer below runs out and removes the car.
		if (Input.GetKeyDown(KeyCode.P) && !flag) {
			flag=true;


						// Raised before use: press n shows car [n - 1] and names its shot n.
						i = i + 1;
						if (Car) {
								Destroy (Car);
						}
						Car = (GameObject)Instantiate (car [i - 1], ps.position, ps.rotation);
						string p = "Assets/_MyResources/screenshot/Car - " + i + " -SS_.png";
						Application.CaptureScreenshot (p);
				}

		
		if (flag) {
			if (time >0) {
			time-= Time.deltaTime;		
			}else{
				time=1;
				flag=false;
				if (Car) {
					Destroy (Car);
				}
			}
		}
		
		
	}
}
