/*
 * Blinks this object's Image and Text while action is set. They are shown for the first half of
 * each limitTime period and hidden for the second half, and each completed period is counted.
 */
using UnityEngine;
using UnityEngine.UI;

public class CrBaseOnOff : MonoBehaviour {

	public float limitTime;
	public bool action;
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
			// The period restarts only after the full limitTime. With limitTime 1, the elements
			// are hidden from 0.5 s until just past 1 s.
			if(timer>limitTime){
				timer = 0.0f;
				counter++;
			}
		}
	}


	public void SetAction(bool a){
		action = a;
		if(!a){
			if(GetComponent<Image>() != null) GetComponent<Image>().enabled = true;
			if(GetComponent<Text>() != null) GetComponent<Text>().enabled = true;
			// Stopping always leaves both elements visible and clears the period count.
			counter=0;
		}
	}
	public float GetCounter () {
		return counter;
	}


}
