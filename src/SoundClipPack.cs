using UnityEngine;

/// <summary>
/// The clips the slot game plays.
/// </summary>
public class SoundClipPack : MonoBehaviour {
	public AudioClip bellEvent;
	public AudioClip barEvent;
	public AudioClip cherryEvent;
	public AudioClip stopSelect;
	public AudioClip stopNone;
	public AudioClip insertCoin;
	public AudioClip roll5;
	public AudioClip pool7;
	public AudioClip oneCoin;
}
