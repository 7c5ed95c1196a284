/*
 * Drives a follow camera through three distance-and-height presets loaded from PlayerPrefs. Update
 * finds the camera and the "Com" and "backCam" tagged transforms when they are missing. It targets
 * backCam for preset 2 and com otherwise, and eases the camera toward the chosen preset.
 * cameraButtonClick cycles the preset and saves it.
 */
using UnityEngine;

public class cameraControl:MonoBehaviour
{
	public Transform com;
	public Transform backCam;

	public float[] camDistance = new float[3] { 10, 2, 10 };
	public float[] camHeight = new float[3] { 5, 15, 5 };

	public CamSmoothFollow _camera;

	public int camID;


	#region Events
	// Use this for initialization
	void Start ()
	{
		camDistance [0] = PlayerPrefs.GetFloat ("camDistance1", 10);
		camHeight [0] = PlayerPrefs.GetFloat ("camHeight1", 5);
	
		camDistance [1] = PlayerPrefs.GetFloat ("camDistance2", 2);
		camHeight [1] = PlayerPrefs.GetFloat ("camHeight2", 15);
	
		camDistance [2] = PlayerPrefs.GetFloat ("camDistance3", 10);
		camHeight [2] = PlayerPrefs.GetFloat ("camHeight3", 5);

		// Saved index minus one, which the increment in cameraButtonClick undoes: a saved 2 gives
		// 1 and then 2, and the default 0 gives -1 and then 0.
		camID = PlayerPrefs.GetInt ("CameraClickID", 0) - 1;

		cameraButtonClick ();
	}
	
	// Update is called once per frame
	void Update ()
	{
	
		if (!_camera) {
			_camera = (CamSmoothFollow)GameObject.Find ("Main Camera").GetComponent (typeof(CamSmoothFollow));
		}

		if (!com) {
			if (GameObject.FindGameObjectWithTag ("Com")) {
				com = GameObject.FindGameObjectWithTag ("Com").transform;
			}
		}

		if (!backCam) {
			if (GameObject.FindGameObjectWithTag ("backCam")) {
				backCam = GameObject.FindGameObjectWithTag ("backCam").transform;
			} 
		}

		if (_camera.target) {
			if (camID == 2) {
				_camera.target = backCam;
				// Lerp by Time.deltaTime closes that fraction of the remaining gap each frame,
				// about 1/60 at 60 fps, so the camera eases in gradually.
				_camera.distance = Mathf.Lerp (_camera.distance, camDistance [2], Time.deltaTime);
				_camera.height = Mathf.Lerp (_camera.height, camHeight [2], Time.deltaTime);
			} else {
				_camera.target = com;
				_camera.distance = Mathf.Lerp (_camera.distance, camDistance [camID], Time.deltaTime);
				_camera.height = Mathf.Lerp (_camera.height, camHeight [camID], Time.deltaTime);
			}
		} else {
			// With no target yet, only com is assigned here; the preset is applied from the next
			// frame.
			_camera.target = com;
		}
		
		if (camID >= 3) {
			camID = 0;
			PlayerPrefs.SetInt ("CameraClickID", camID);
		}
	}
	#endregion

	#region buttons

	public virtual void rotateCamera(){
		com.Rotate (new Vector3 (0, 1, 0));
		backCam.Rotate (new Vector3 (0, 1, 0));
	}

	public virtual void cameraButtonClick(){
		camID++;
		if (camID >= 3) {
			camID = 0;
		}
		PlayerPrefs.SetInt ("CameraClickID", camID);
	}
	#endregion
}
