/*
 * Start sets up the native H263Lib decoder with the texture size and allocates 3 bytes per pixel.
 * OnRead, registered as StreamMain's read callback, copies each decoded frame into tex.
 */
using UnityEngine;
using System.Runtime.InteropServices;


public class WebcamTex : MonoBehaviour {

	[DllImport("H263Lib",EntryPoint = "H263Init")]
	private static extern void H263Init(int width,int height);
	[DllImport("H263Lib",EntryPoint = "H263Decompress")]
	private static extern int H263Decompress(byte[] cdata,int count,byte[] outdata,int ocount);
	
	public Texture2D tex;
	int ocount=0;
	byte[] outdata;

	// Use this for initialization
	void Start () {
		H263Init (tex.width,tex.height);

		ocount = tex.width * tex.height * 3;
		outdata = new byte[ocount];
		for(int i = 0 ; i < outdata.Length ; i++){
			outdata[i] = 0;
		}
	}


	public void OnRead (byte[] buffer,int size) {
		// Only a return of 1 updates the texture; any other result leaves it unchanged.
		if (H263Decompress (buffer, size, outdata, ocount) == 1) {
			Color[] colors = new Color[tex.width * tex.height];
			int count = 0;
			for (int i = 0; i < tex.width * tex.height; i++) {
				// Bytes are stored blue, green, red. Pixel 0 takes r, g, b from bytes 2, 1, 0, and
				// pixel 1 starts at byte 3.
				colors [i] = new Color32 (outdata [count + 2], outdata [count + 1], outdata [count], 255);
				count += 3;
			}
			tex.SetPixels (colors);
			tex.Apply (false);
		}
	}
}
