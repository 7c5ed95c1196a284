/*
 * Sets up the scene. On enable it spawns the City prefab at the Ads object's pose and finds
 * StartPoint, and in Start it spawns the Car prefab at StartPoint. reloadCar later replaces that
 * car. The order matters because SetupCar and reloadCar read StartPoint, which OnEnable assigns
 * before Start runs.
 */
using UnityEngine;

public class GameInit : MonoBehaviour {
	public static int MAP = 2; 
	public static int CAR = 2;
	public static int version = 1;
	public static string COMPANY_NAME = "soltenor";
	public static string BUNDLE_ID = "com.simulation.";
	private GameObject Car;
	private GameObject Map;
	public GameObject Finish;
	private GameObject StartPoint;
	private GameObject FinishPoint;
	public GameObject[] Roads;
	public GameObject[] EnemyObjects;
	private bool flag;
	public int ToLevel = 1;
	private int lastToLevel = 1;
	private float timeflagchange = 2f;
	/// <summary>
	/// Each map number appears twice, so 80 entries cover maps 1 to 40; for example, indexes 4 and
	/// 5 both give 3.
	/// </summary>
	private static int[] MapSets = {	1,1,2,2,3,3,4,4,5,5,
		6,6,7,7,8,8,9,9,10,10,
		11,11,12,12,13,13,14,14,15,15,
		16,16,17,17,18,18,19,19,20,20,
		21,21,22,22,23,23,24,24,25,25,
		26,26,27,27,28,28,29,29,30,30,
		31,31,32,32,33,33,34,34,35,35,
		36,36,37,37,38,38,39,39,40,40};

	// Use this for initialization
	void Awake () 
	{
		// Keeps the device screen from dimming during play.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
	void OnEnable()
	{
		SetupMap();
		StartPoint = GameObject.Find( "StartPoint" );
	}
	
	void Start () 
	{
		SetupCar();
	}

	void Update () 
	{
	}

	void SetupEnemyObjects()
	{
	}

	void SetupRoad( int WhichRoad )
	{
	}

	void SetupMap()
	{
		GameObject Mapadvert = GameObject.Find( "Ads" );
		Map = ( GameObject )Instantiate( Resources.Load( "City" ), Mapadvert.transform.position, Mapadvert.transform.rotation );
	}

	void SetupCar()
	{
		Car = (GameObject)Instantiate( Resources.Load( "Car" ), StartPoint.transform.position, StartPoint.transform.rotation );
	}

	//---------------------------------------------------------------
	// -->  Reload Car
	public void reloadCar( )
	{
		// The old car is destroyed first, and the field then points at a fresh car spawned at
		// StartPoint.
		Destroy( Car );
		Car = ( GameObject )Instantiate( Resources.Load( "Car" ), StartPoint.transform.position, StartPoint.transform.rotation );
	}
	//--------------------------------------------------
}
