/*
 * Counts frames and, every half second of real time, shows frames per elapsed second with two
 * decimals.
 */
using UnityEngine;

public class FrameRate : MonoBehaviour {
	const float UPDATE_INTERVAL = 0.5f;
	TextMeshObject text;
	int frameCount;
	float fps;
	float oldTime;

	// Use this for initialization
	void Start () {
		text = GetComponent<TextMeshObject>();
		frameCount = 0;
		fps = 0;
		oldTime = Time.realtimeSinceStartup;
	}
	
	// Update is called once per frame
	void Update () {
		float time = Time.realtimeSinceStartup - oldTime;
		
		if(UPDATE_INTERVAL <= time)
		{
			// Example: 31 frames over 0.52 seconds shows FPS:59.62.
			fps = frameCount / time;
			text.text = "FPS:" + fps.ToString("F2");
			
			oldTime = Time.realtimeSinceStartup;
			frameCount = 0;
		}
		
		frameCount++;
	}
}
