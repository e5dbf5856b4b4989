using UnityEngine;

public class CrReelObjCtrl : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Removes the object once its anchored y falls below -200.
		if (GetComponent<RectTransform> ().anchoredPosition.y < -200) {
			DestroyImmediate(this.gameObject);
		}
	}
}
