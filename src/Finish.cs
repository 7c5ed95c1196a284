/*
 * Finish trigger: when an object whose root is tagged Car enters and ToLevel is saved, the saved
 * LevelCount may advance by one.
 */
using UnityEngine;

public class Finish : MonoBehaviour 
{
	int ToLevel;
	int LevelCount;

	void Awake()
	{
		ToLevel = PlayerPrefs.GetInt( "ToLevel" );
		LevelCount = PlayerPrefs.GetInt( "LevelCount" );
	}

	void OnTriggerEnter( Collider other )
	{
		if ( other.transform.root.tag == "Car" && PlayerPrefs.HasKey( "ToLevel" ) )
		{
			ToLevel = PlayerPrefs.GetInt( "ToLevel" );
			LevelCount = PlayerPrefs.GetInt( "LevelCount" );
			if ( ToLevel <= 80 )
			{
				// Only finishing the newest unlocked level advances it; for example, ToLevel 3
				// with LevelCount 3 saves 4.
				if ( ToLevel == LevelCount )
				{
					LevelCount++;
					Debug.Log( "Game ToLevel:" + PlayerPrefs.GetInt( "LevelCount" ) );
					PlayerPrefs.SetInt( "LevelCount", LevelCount );
				}
			}
			else
			{
				ToLevel = 1;
			}
		}
	}
}
