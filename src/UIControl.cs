/*
 * Holds driving input: buttons set the gas and brake flags and toggle the gear, and other code
 * writes steerInput. gearImage shows gearSprite[0] while isGear is true and gearSprite[1]
 * otherwise, so two sprites are required.
 */
using UnityEngine;

using UnityEngine.UI;

public class UIControl  : MonoBehaviour
{
	// input
	public bool isGas = false;
	public bool isBrake = false;
	public bool isGear=true;

	public float steerInput = 0f;
	public Sprite[] gearSprite;
	public Image gearImage;
	#region Events

	// Use this for initialization
	void Start ()
	{
		if (isGear)
			gearImage.sprite= gearSprite[0];
		else
			gearImage.sprite= gearSprite[1];
	}

		#endregion

	#region buttons
	public virtual void gasButtonPress(bool isPress){
		isGas = isPress;
	}

	public virtual void brakeButtonPress(bool isPress){
		isBrake = isPress;
	}
	/// <summary>
	/// Each call flips the gear and then refreshes the sprite to match.
	/// </summary>
	public virtual void gearButtonPress(){
		isGear = !isGear;
		if (isGear)
			gearImage.sprite= gearSprite[0];
		else
			gearImage.sprite= gearSprite[1];
	}
	#endregion
}
