/*
 * Alert dialog built on BaseWinDialog. Start shows only ButtonOK1 when buttonType is 0, or
 * ButtonOK2 and ButtonOK3 when it is 1. Any other value leaves the children as they were authored.
 * PressOk runs callFunc, if one is set, before closing, while PressClose only closes.
 */
using UnityEngine;
using UnityEngine.UI;

public class LobbyAlertDlg : BaseWinDialog
{
    public Text contText;

	/// <summary>
	/// 0 = OK	1 = OK Cancel
	/// </summary>
    public int buttonType;
    public delegate void OkFunc();
    /// <summary>
    /// The caller assigns this before the dialog is used; when it is null, OK just closes the
    /// window.
    /// </summary>
    public OkFunc callFunc;

    // Use this for initialization
    void Start()
    {
        if (buttonType == 0)
        {
            Transform img = transform.FindChild("ButtonOK1");
            img.gameObject.SetActive(true);
            img = transform.FindChild("ButtonOK2");
            img.gameObject.SetActive(false);
            img = transform.FindChild("ButtonOK3");
            img.gameObject.SetActive(false);
        }
        if (buttonType == 1)
        {
            Transform img = transform.FindChild("ButtonOK1");
            img.gameObject.SetActive(false);
            img = transform.FindChild("ButtonOK2");
            img.gameObject.SetActive(true);
            img = transform.FindChild("ButtonOK3");
            img.gameObject.SetActive(true);
        }
    }


    public void PressOk()
    {
		if ( callFunc != null ){
			callFunc ();
		}
        WindowClose();
    }

    public void PressClose()
    {
        WindowClose();
    }
}
