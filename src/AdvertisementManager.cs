using UnityEngine;
#if UNITY_ANDROID
#endif
public class AdvertisementManager : MonoBehaviour {
	
	// Update is called once per frame
	void Update () {
		
	}
}
