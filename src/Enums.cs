/*
 * Serializable enums for image-effect and anti-aliasing settings; most count up from 0, while the
 * depth-of-field ones start at 1 or 2.
 */
using UnityEngine;
[System.Serializable]
public enum TweakMode34
{
	Basic = 0,
	Complex = 1,
}

[System.Serializable]
public enum ColorCorrectionMode
{
	Simple = 0,
	Advanced = 1,
}

[System.Serializable]
public enum BloomScreenBlendMode
{
	Screen = 0,
	Add = 1,
}

[System.Serializable]
public enum HDRBloomMode
{
	Auto = 0,
	On = 1,
	Off = 2,
}

[System.Serializable]
public enum SunShaftsResolution
{
	Low = 0,
	Normal = 1,
	High = 2,
}

[System.Serializable]
public enum ShaftsScreenBlendMode
{
	Screen = 0,
	Add = 1,
}

[System.Serializable]
public enum LensflareStyle34
{
	Ghosting = 0,
	Anamorphic = 1,
	Combined = 2,
}

[System.Serializable]
public enum Dof34QualitySetting
{
	OnlyBackground = 1,
	BackgroundAndForeground = 2,
}

[System.Serializable]
public enum DofResolution
{
	/// <summary>
	/// Values start at 2 rather than 0, so casting to int gives 2, 3 or 4, never an index from 0.
	/// </summary>
	High = 2,
	Medium = 3,
	Low = 4,
}

[System.Serializable]
public enum DofBlurriness
{
	Low = 1,
	High = 2,
	/// <summary>
	/// Values are 1, 2 and 4, skipping 3, so the steps double.
	/// </summary>
	VeryHigh = 4,
}

[System.Serializable]
public enum BokehDestination
{
	Background = 1,
	Foreground = 2,
	/// <summary>
	/// BackgroundAndForeground is 3, equal to Background (1) OR Foreground (2), so the values also
	/// combine as bit flags.
	/// </summary>
	BackgroundAndForeground = 3,
}

[System.Serializable]
public enum EdgeDetectMode
{
	TriangleDepthNormals = 0,
	RobertsCrossDepthNormals = 1,
	SobelDepth = 2,
	SobelDepthThin = 3,
	TriangleLuminance = 4,
}

[System.Serializable]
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
