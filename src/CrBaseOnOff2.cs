/*
 * Blinks this object's Image and Text while action is set, showing them for the first half of each
 * limitTime period and hiding them for the second. It switches itself off once the
 * completed-period count exceeds limitCounter.
 */
using UnityEngine;
using UnityEngine.UI;

public class CrBaseOnOff2 : MonoBehaviour {

	public float limitTime;
	public bool action;
	public int limitCounter;
	float timer;
	int counter;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (!action) return;
		timer += Time.deltaTime;
		if (timer < limitTime/2f) {
			if(GetComponent<Image>() != null) GetComponent<Image>().enabled = true;
			if(GetComponent<Text>() != null) GetComponent<Text>().enabled = true;
		}else {
			if(GetComponent<Image>() != null) GetComponent<Image>().enabled = false;
			if(GetComponent<Text>() != null) GetComponent<Text>().enabled = false;
			if(timer>limitTime){
				timer = 0.0f;
				counter++;
			}
			// With limitCounter 2, blinking stops as the third period completes. SetAction(false)
			// then re-shows the elements and resets counter.
			if(counter>limitCounter){
				SetAction(false);
			}
		}
	}
	
	
	public void SetAction(bool a){
		action = a;
		if(!a){
			if(GetComponent<Image>() != null) GetComponent<Image>().enabled = true;
			if(GetComponent<Text>() != null) GetComponent<Text>().enabled = true;
			counter=0;
		}
	}

}
