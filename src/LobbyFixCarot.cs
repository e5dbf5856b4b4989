using UnityEngine;

public class LobbyFixCarot : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// The caret object is looked up every frame because it may not exist yet. It is then held
		// at y -30.
		Transform findT = this.transform.FindChild("InputFieldID Input Caret");
		if (findT != null) {
			RectTransform rectT = findT.GetComponent<RectTransform> ();
			rectT.anchoredPosition = new Vector2 (0, -30);
		}
	}
}
