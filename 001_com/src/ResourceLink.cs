/*
 * Asset holding a loaded object, a sprite name, or JPEG colour and alpha bytes with a wrap mode,
 * plus a JPEG extension check.
 */
using System;
using UnityEngine;

public sealed class ResourceLink : ScriptableObject
{
	[HideInInspector] public UnityEngine.Object Resource;
	[HideInInspector] public string 			SpriteName;
	[HideInInspector] public byte[] 			JpegData;
	[HideInInspector] public byte[] 			AlphaJpegData;
	[HideInInspector] public TextureWrapMode 	JpegWrapMode;
	
	public static bool IsJpeg(string filePath)
	{
		// Case-sensitive, so ".JPG" returns false.
		return filePath.EndsWith(".jpg") || filePath.EndsWith(".jpeg");
	}
}
