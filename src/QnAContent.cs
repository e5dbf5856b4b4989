/*
 * Carries number, title, state, date, content, reple and iNumber for one entry; it has no
 * behaviour.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class QnAContent{
	public int number;
	public string title;
	public string state;
	public string date;
	public string content;
	public string reple;
	public int iNumber;
}
