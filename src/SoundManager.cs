using UnityEngine;

// SOUND MANAGER class
public class SoundManager : MonoBehaviour {
	
	// clipsの番号
	public const int SIREN = 0;
	public const int SE_SIREN3 = 1;
	public const int VOICE = 2;
	public const int SE_TANK_HIT = 3;
	public const int SE_TANK_SHOT = 4;
	public const int SE_GAMEOVER = 5;
	public const int SE_PUSH = 6;
	public const int SE_CANNON_RIDE = 7;
	public const int SE_CANNON_SHOT = 8;
	public const int BGM_TANK = 9;
	
	/// <summary>
	/// Indexed by the numbers above.
	/// </summary>
	public AudioClip[] clips;
	private AudioSource sound_audio;
	
	void Awake () {
		sound_audio = gameObject.GetComponent<AudioSource>();
	}
	
	// The setting is read on every call, so SoundBt's switch takes effect at once.
	bool SoundOn () {
		return PlayerPrefs.GetInt(Define.DEFINE_SOUND_SETTINGS, Define.SOUND_ON) == Define.SOUND_ON;
	}
	
	// 効果音を一回鳴らす
	public void PlayOneShot (int num) {
		if(SoundOn()) {
			sound_audio.PlayOneShot(clips[num]);
		}
	}
	
	// ループで鳴らす
	public void PlayRoop (int num) {
		if(SoundOn()) {
			sound_audio.clip = clips[num];
			sound_audio.loop = true;
			sound_audio.Play();
		}
	}
}
