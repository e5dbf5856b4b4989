/*
 * Holds one server endpoint and whether it should be tried.
 */
using UnityEngine;
using UnityEngine.UI;


public class IPList : MonoBehaviour {
		public string ip;
		public int port;
		public bool use;
		public string domain;	
	
}
