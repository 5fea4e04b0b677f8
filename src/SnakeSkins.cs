/*
 * Holds, for each of the five snakes, an idle frame array, a spin frame array and a single fall
 * texture. It has no logic of its own.
 */
using UnityEngine;

[System.Serializable]
public class SnakeSkins : MonoBehaviour
{
	// Snacksss Textures
	public Texture[] txSnacksssIdle;
	public Texture[] txSnacksssSpin;
	public Texture txSnacksssFall;
	
	// DarkViper Textures
	public Texture[] txDarkViperIdle;
	public Texture[] txDarkViperSpin;
	public Texture txDarkViperFall;
	
	// Dragulp Textures
	public Texture[] txDragulpIdle;
	public Texture[] txDragulpSpin;
	public Texture txDragulpFall;
	
	// Neo Textures
	public Texture[] txNeoIdle;
	public Texture[] txNeoSpin;
	public Texture txNeoFall;
	
	// Sparky Textures
	public Texture[] txSparkyIdle;
	public Texture[] txSparkySpin;
	public Texture txSparkyFall;
}
