/*
 * Swaps between a base canvas named "Canvas" and four named canvases, each switch paired with its
 * audio. Each load method stops the base audio, hides the base canvas, shows the named canvas and
 * plays its clip. Each loadBack method does the reverse. Start must run before any handler, since
 * every handler uses baseC.
 */
using UnityEngine;

public class loadCanvasOnClicks : MonoBehaviour {

	// Use this for initialization
    GameObject go;
    /// <summary>
    /// go and myCanvas are overwritten on each call, so they hold only the most recently switched
    /// canvas.
    /// </summary>
    Canvas myCanvas;
    Canvas baseC;
	void Start () {
        // Looked up once by name, so a later rename of that object breaks every handler.
        baseC = GameObject.Find("Canvas").GetComponent<Canvas>();
	}
	
	public void loadHome () {
        // GameObject.Find returns only active objects, so this GameObject must stay active; hiding
        // is done through the Canvas component instead.
        go = GameObject.Find("canvasHome");
        myCanvas = go.GetComponent<Canvas>();
        // The old clip stops before the new one plays, so two clips never overlap.
        baseC.GetComponent<AudioSource>().Stop();
        baseC.enabled = false;
        myCanvas.enabled = true;
        // Play(0) starts playback at once, with no delay.
        myCanvas.GetComponent<AudioSource>().Play(0);
        
    }
    public void loadCar()
    {
        go = GameObject.Find("canvasCar");
        myCanvas = go.GetComponent<Canvas>();
        baseC.GetComponent<AudioSource>().Stop();
        baseC.enabled = false;
        myCanvas.enabled = true;
        myCanvas.GetComponent<AudioSource>().Play(0);
    }
    public void loadAccident()
    {
        go = GameObject.Find("canvasAccident");
        myCanvas = go.GetComponent<Canvas>();
        baseC.GetComponent<AudioSource>().Stop();
        baseC.enabled = false;
        myCanvas.enabled = true;
        myCanvas.GetComponent<AudioSource>().Play(0);
    }
    public void loadLife()
    {
        go = GameObject.Find("canvasLife");
        myCanvas = go.GetComponent<Canvas>();
        baseC.GetComponent<AudioSource>().Stop();
        baseC.enabled = false;
        myCanvas.enabled = true;
        myCanvas.GetComponent<AudioSource>().Play(0);
    }
    public void loadBackFromHome()
    {
        go = GameObject.Find("canvasHome");
        myCanvas = go.GetComponent<Canvas>();
        // The reverse order of the load methods: the named canvas goes silent and hidden before
        // the base canvas and its clip return.
        myCanvas.GetComponent<AudioSource>().Stop();
        myCanvas.enabled = false;
        baseC.enabled = true;
        baseC.GetComponent<AudioSource>().Play(0);
    }
    public void loadBackFromLife()
    {
        go = GameObject.Find("canvasLife");
        myCanvas = go.GetComponent<Canvas>();
        myCanvas.GetComponent<AudioSource>().Stop();
        myCanvas.enabled = false;
        baseC.enabled = true;
        baseC.GetComponent<AudioSource>().Play(0);
    }
    public void loadbackFromAccident()
    {
        go = GameObject.Find("canvasAccident");
        myCanvas = go.GetComponent<Canvas>();
        myCanvas.GetComponent<AudioSource>().Stop();
        myCanvas.enabled = false;
        baseC.enabled = true;
        baseC.GetComponent<AudioSource>().Play(0);
    }
    public void loadBackFromCar()
    {
        go = GameObject.Find("canvasCar");
        myCanvas = go.GetComponent<Canvas>();
        myCanvas.GetComponent<AudioSource>().Stop();
        myCanvas.enabled = false;
        baseC.enabled = true;
        baseC.GetComponent<AudioSource>().Play(0);
    }
}
