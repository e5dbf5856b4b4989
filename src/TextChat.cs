/*
 * Keeps a chat log: each message copies textPref under contents, sets its Text and starts
 * SetScroll, which trims the oldest line past forty and later sets the scrollbar value to zero.
 * OnGUI draws a text field over chatBox plus a send button, and a sent message is added in black
 * with a fixed id. Keys A and S add demo lines, and D deletes the oldest.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class TextChat : MonoBehaviour
{
    public GUISkin chatSkin;
    public GameObject textPref;
    /// <summary>
    /// Child order is message order, with the oldest line at index 0.
    /// </summary>
    public Transform contents;
    public Scrollbar scrollBar;
    public Image chatBox;

	/// <summary>
	/// Input text kept between OnGUI calls; TextField caps it at 100 characters.
	/// </summary>
	private string chatText = string.Empty;
	// Use this for initialization
	void Start ()
    {
        
	}
	
	// Update is called once per frame
	void Update ()
    {
        //DEMO MSG
        if (Input.GetKeyDown(KeyCode.A))
        {
            GameObject obj = Instantiate<GameObject>(textPref);
            obj.transform.parent = contents;
            obj.GetComponent<Text>().text = "플레이어1 : 조선·해운업 구조조정 지원과 일자리 창출 등을 위한 11조 원 규모의 2016년 추가경정예산안이 1일 국회 예산결산특별위원회 전체회의를 통과했다. 추경안은 이날 오후 본회의에서 최종 의결될 예정이었으나 본회의 파행으로 국회 통과가 불투명해졌다.";

            StartCoroutine(SetScroll());
        }
        if(Input.GetKeyDown(KeyCode.S))
        {
            GameObject obj = Instantiate<GameObject>(textPref);
            obj.transform.parent = contents;
            obj.GetComponent<Text>().text = "플레이어2 : 예결위를 통과한 추경안은 정부안에서 4,654억 원이 감액되고 3,600억 원이 증액되며 전체 규모는 1,054억 원이 순감됐다. 정부는 감액된 예산으로 국채를 상환할 계획이다.";

            StartCoroutine(SetScroll());
        }
        if(Input.GetKeyDown(KeyCode.D))
        {
            // Removes the oldest line; GetChild(0) throws when contents has no children.
            Transform tr = contents.GetChild(0);
            DestroyImmediate(tr.gameObject);
        }
	}

	IEnumerator SetScroll()
	{
		// DestroyImmediate drops the count at once, so one removal per add holds the log at forty
		// lines.
		if(contents.childCount > 40)
		{
			Transform tr = contents.GetChild(0);
			DestroyImmediate(tr.gameObject);
		}
		yield return new WaitForSeconds(0.1f);
		scrollBar.value = 0;
	}

    // ID + STRING 조합형
    void AddString(Color col,string id,string str)
    {
        GameObject obj = Instantiate<GameObject>(textPref);
        obj.transform.parent = contents;
        // With id "P" and str "hi" the line reads "P:hi".
        obj.GetComponent<Text>().text = String.Format("{0}:{1}",id,str);
        obj.GetComponent<Text>().color = col;

        StartCoroutine(SetScroll());
    }

    // STRING ONLY
    protected void AddString(Color col,string str)
    {
        GameObject obj = Instantiate<GameObject>(textPref);
        obj.transform.parent = contents;
        obj.GetComponent<Text>().text = str;
        obj.GetComponent<Text>().color = col;

        StartCoroutine(SetScroll());
    }

	void OnGUI()
	{
        GUIStyle fieldStyle = chatSkin.FindStyle("ChatTextField");

	    GUI.skin.settings.cursorColor = Color.black;
		//채팅 창 위치
		Rect bgRect = RectTransformToScreenSpace(chatBox.GetComponent<RectTransform>());

		//필드 이벤트 처리
		chatText = GUI.TextField(bgRect,chatText, 100, fieldStyle);

		//보내기 버튼
		Rect btn = new Rect(bgRect.x + bgRect.width + 5, bgRect.y, 40, bgRect.height);
		// Sends on a button click or on a Return KeyDown event.
		if(GUI.Button(btn,"보냄") || (Event.current.type == EventType.KeyDown && Event.current.keyCode == KeyCode.Return))
		{
			if(chatText.Length > 0)
            {
                // Newlines become spaces, so "a\nb" is logged as "a b".
                string str = chatText.Replace("\n", " ");
            
                AddString(Color.black,"나", str);
                chatText = string.Empty;
			}
		}
	}

    /// <summary>
    /// Flips y because GUI measures from the top; for example a 200x30 rect at scale 1, position
    /// (400,100) and screen height 600 gives Rect(300,485,200,30).
    /// </summary>
    Rect RectTransformToScreenSpace(RectTransform transform)
    {
        Vector2 rectSize = transform.rect.size;
        Vector2 size = Vector2.Scale(transform.rect.size, transform.lossyScale);

	    // Scale 2 on width 200 gives size.x 400, shifting x left by 100 so the rect stays
	    // centered.
	    float x = (transform.position.x - (size.x - rectSize.x) / 2);
	    float y = (transform.position.y + (size.y - rectSize.y) / 2);
        return new Rect(x - transform.rect.width / 2, Screen.height - y - transform.rect.height / 2, size.x, size.y);
    }

}
