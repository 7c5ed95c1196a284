/*
 * Feeds device tilt into steering input: on start it fetches the UIControl component of the object
 * named "game", and each frame copies the accelerometer's x axis into that component's steerInput.
 */
using UnityEngine;

public class Direksiyon:MonoBehaviour
{
	
	public float maksimumDonusAcisi = 500f;
	public float direksiyonEbat = 256f;
	public Vector2 deltaPivot = Vector2.zero;
	public float direksiyonDuzelmeHizi = 200f;
	public Texture2D direksiyonTexture;
	public Color color = Color.white;

	private float direksiyonEgim;
	private bool direksiyonTutuluyor;

	private Rect direksiyonKonum;
	private Vector2 direksiyonMerkez;
	private float direksiyonEskiEgim;
	private int parmakId = -1;
	public UIControl _carControl;

	#region events
	
	void Start ()
	{	
		_carControl = (UIControl)GameObject.Find ("game").GetComponent (typeof(UIControl));
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Written every frame, so any value set there by other code is replaced on the next frame.
		_carControl.steerInput=Input.acceleration.x;
	}
	#endregion
}
