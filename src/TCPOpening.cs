using UnityEngine;

public class TCPOpening : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	/// <summary>
	/// Override point. The base does nothing and returns 0.
	/// </summary>
	public virtual float StartOpening () {
		return 0;
	}
}
