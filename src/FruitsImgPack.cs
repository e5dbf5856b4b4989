using UnityEngine;

/// <summary>
/// Holds the fruit sprites assigned in the inspector; Start and Update do nothing.
/// </summary>
public class FruitsImgPack : MonoBehaviour {

    public Sprite[] fruitsImgs;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
