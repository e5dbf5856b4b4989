/*
 * Drives the intro screen. Start loads the item resources, keeps the screen from sleeping, starts
 * the timed sprite and sound sequence, and records ConnectError if the server connection fails.
 * Update watches the animator's first layer. Once that layer is halfway through, Update starts
 * NextLevel, which loads the named scene only when returnCode is 1; otherwise it shows errorPanel
 * and quits after four seconds.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class GameIntro : MonoBehaviour
{
    public TCPMainSimple tcpMain;

    public GameObject errorPanel;
    public AudioClip effectClip;

	void Start ()
    {
        FruitsItemCodePack.Instance.LoadResource();

        Screen.sleepTimeout = SleepTimeout.NeverSleep;

        StartCoroutine(StepWait());

		if (!tcpMain.ConnectToServer()){
			ClientSession.Instance.SetError(( int)RCode.ConnectError);
		}
    }

    float timer = 0.0f;
    bool on = false;

    void Update()
    {

        if (GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).normalizedTime >= 0.5f)
        {
            // The flag is set after this check, so later frames past the halfway point never start
            // a second scene load.
            if (!on)
            {
                StartCoroutine(NextLevel("LobbyLogin"));
            }
            on = true;
        }

    }

    public TCPIpGet tcpIpGet;

    public Sprite backOnSpr;
    public AudioClip turnOnWav;

    /// <summary>
    /// Timeline from Start: at 0.5 s the panel swaps to backOnSpr and turnOnWav plays, then at 1.5
    /// s effectClip plays.
    /// </summary>
    IEnumerator StepWait()
    {
        yield return new WaitForSeconds(0.5f);

        transform.FindChild("Panel").GetComponent<Image>().sprite = backOnSpr;
        GetComponent<AudioSource>().PlayOneShot(turnOnWav);

        yield return new WaitForSeconds(1.0f);

        GetComponent<AudioSource>().PlayOneShot(effectClip);
    }

    IEnumerator NextLevel(string name)
    {
        if (FruitsItemCodePack.Instance.returnCode == 1)
        {
			yield return Application.LoadLevelAsync(name);
        }
		else
        {
            errorPanel.SetActive(true);
            yield return new WaitForSeconds(4.0f);
            Application.Quit();
        }
    }
}
