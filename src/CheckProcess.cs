/*
 * When the component starts it logs, reads the system process list and returns false; any
 * exception is logged with its message and false returned.
 */
using UnityEngine;
using System;
using System.Diagnostics;

public class CheckProcess : MonoBehaviour 
{
	public string productName;


	void Start () 
	{
		CheckDuplicateProcess();
	}

	public bool CheckDuplicateProcess()
	{
		try
		{
			UnityEngine.Debug.Log("CheckProcess");
			Process[] processes	= Process.GetProcesses();

		return false;
		}
		catch(Exception e)
		{
			UnityEngine.Debug.Log("Process Expction" + e.Message);
		}
		return false;
	}
}
