/*
 * Flashes the whole screen white and fades it out: Flash spawns a new object with FlashEffect,
 * which fills a 4x4 texture with white, stretches it over the screen with falling alpha, and then
 * destroys itself and the texture.
 */
using UnityEngine;

public class ClashCamera : MonoBehaviour
{
	public void Flash()
	{
		FlashEffect.Play ();
	}
}
class FlashEffect : MonoBehaviour
{
	Texture2D texture;
	float alpha;

	public static void Play()
	{
		GameObject obj = new GameObject( "Flash" );
		obj.AddComponent<FlashEffect>();
	}

	void Awake()
	{
		texture = new Texture2D( 4, 4, TextureFormat.RGB24, false );
		for( int y = 0; y < texture.height; ++y )
		{
			for( int x = 0; x < texture.width; ++x )
			{
				texture.SetPixel( x, y, Color.white );
			}
		}
		texture.Apply();
		alpha = 1f;
	}
	void OnGUI()
	{
		// Alpha falls 2 per second, so the flash lasts about half a second; clamping lands it
		// exactly on 0 so the equality check below can fire.
		float step = Mathf.Clamp01( Time.deltaTime * 2.0f );
		// OnGUI runs more than once a frame; the fade steps once, on the repaint.
		if( Event.current.type == EventType.Repaint )
			alpha = Mathf.Clamp01( alpha - step );

		GUI.color = new Color( 1f, 1f, 1f, alpha );
		GUI.DrawTexture( new Rect( 0f, 0f, Screen.width, Screen.height ), texture );

		if( alpha == 0f )
		{
			Destroy( gameObject );
		}
	}
	void OnDestroy()
	{
		Destroy( texture );
	}
}
