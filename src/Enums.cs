/*
 * Serializable enums with explicit numeric values for anti-aliasing, bloom, depth of field, edge
 * detection, lens flare and sun shaft options, for character movement states and jump momentum
 * transfer, and for array element types. Because each value is pinned, stored or serialized
 * integers keep their meaning even if members are reordered.
 */
using System;

[Serializable]
public enum AAMode
{
	FXAA2 = 0,
	FXAA3Console = 1,
	FXAA1PresetA = 2,
	FXAA1PresetB = 3,
	NFAA = 4,
	SSAA = 5,
	DLAA = 6,
}

[Serializable]
public enum ArrayType
{
	Float = 0,
	Int32 = 1,
	Bool = 2,
	String = 3,
	Vector2 = 4,
	Vector3 = 5,
	Quaternion = 6,
	Color = 7,
}

[Serializable]
public enum BloomScreenBlendMode
{
	Screen = 0,
	Add = 1,
}

[Serializable]
public enum BokehDestination
{
	Background = 1,
	Foreground = 2,
	/// <summary>
	/// Equals Background | Foreground (1 | 2 = 3), so these values can be tested as bit flags.
	/// </summary>
	BackgroundAndForeground = 3,
}

[Serializable]
public enum CharacterState
{
	Idle = 0,
	Walking = 1,
	Trotting = 2,
	Running = 3,
	Jumping = 4,
}

[Serializable]
public enum ColorCorrectionMode
{
	Simple = 0,
	Advanced = 1,
}

[Serializable]
public enum Dof34QualitySetting
{
	OnlyBackground = 1,
	BackgroundAndForeground = 2,
}

[Serializable]
public enum DofBlurriness
{
	Low = 1,
	High = 2,
	/// <summary>
	/// Values double (1, 2, 4) instead of counting up by one.
	/// </summary>
	VeryHigh = 4,
}

[Serializable]
public enum DofResolution
{
	High = 2,
	Medium = 3,
	Low = 4,
}

[Serializable]
public enum EdgeDetectMode
{
	TriangleDepthNormals = 0,
	RobertsCrossDepthNormals = 1,
	SobelDepth = 2,
	SobelDepthThin = 3,
}

[Serializable]
public enum HDRBloomMode
{
	Auto = 0,
	On = 1,
	Off = 2,
}

[Serializable]
public enum LensflareStyle34
{
	Ghosting = 0,
	Anamorphic = 1,
	Combined = 2,
}

[Serializable]
public enum MovementTransferOnJump
{
	None = 0,
	InitTransfer = 1,
	PermaTransfer = 2,
	PermaLocked = 3,
}

[Serializable]
public enum ShaftsScreenBlendMode
{
	Screen = 0,
	Add = 1,
}

[Serializable]
public enum SunShaftsResolution
{
	Low = 0,
	Normal = 1,
	High = 2,
}

[Serializable]
public enum TweakMode34
{
	Basic = 0,
	Complex = 1,
}
