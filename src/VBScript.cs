using UnityEngine;
using Vuforia;

/// <summary>
/// This class implements the IVirtualButtonEventHandler interface.
/// 
/// Implements code for the virtual buttons of the
/// Augmented Reality app. This code is called when the state of the
/// button is changed.
/// </summary>
public class VBScript : MonoBehaviour, IVirtualButtonEventHandler
{
    #region PUBLIC_MEMBER_DATA

    public GameObject Introgo;
    public GameObject Healthgo;
    public GameObject Lifego;
    public GameObject Homego;
    public GameObject Cargo;

    #endregion PUBLIC_MEMBER_DATA

    #region PRIVATE_MEMBER_DATA

    /// <summary>
    /// Counts Forward presses. It is never reset, so the panel sequence repeats for the whole time
    /// this object lives.
    /// </summary>
    int count = 0;
    #endregion // PRIVATE_MEMBER_DATA

    #region MONOBEHAVIOUR_METHODS

    /// <summary>
    /// Used for initialization:
    /// Gets components and sets flags.
    /// </summary>
    void Start()
    {
		//Register with all the virtual buttons.
		foreach (VirtualButtonBehaviour vb in GetComponentsInChildren<VirtualButtonBehaviour>())
            vb.RegisterEventHandler(this);

        // Starts with every panel hidden, so nothing shows until the first Forward press.
        Introgo.SetActive(false);
        Healthgo.SetActive(false);
        Lifego.SetActive(false);
        Homego.SetActive(false);
        Cargo.SetActive(false);
    }

    void Update()
    {

    }

    #endregion // MONOBEHAVIOUR_METHODS

    #region IVIRTUAL_BUTTON_EVENTHANDLER_IMPLEMENTATION
	
	/// <summary>
	/// Called when the virtual button has just been pressed:
	/// </summary>
	public void OnButtonPressed(VirtualButtonBehaviour vb)
	{
		// Only the button named "Forward" advances the sequence. Any other registered button is
		// ignored.
		if (vb.VirtualButtonName == "Forward")
		{
            // One step per panel: press 1 gives 0 (Intro), press 5 gives 4 (Car), and press 6
            // gives 0 (Intro again).
            var CurrSt = count % 5;

            if (CurrSt == 0)
            {
                Introgo.SetActive(true);
                Healthgo.SetActive(false);
                Lifego.SetActive(false);
                Homego.SetActive(false);
                Cargo.SetActive(false);
            }
            if(CurrSt == 1)
            {
                Introgo.SetActive(false);
                Healthgo.SetActive(true);
                Lifego.SetActive(false);
                Homego.SetActive(false);
                Cargo.SetActive(false);
            }
            if (CurrSt == 2)
            {
                Introgo.SetActive(false);
                Healthgo.SetActive(false);
                Lifego.SetActive(true);
                Homego.SetActive(false);
                Cargo.SetActive(false);
            }
            if (CurrSt == 3)
            {
                Introgo.SetActive(false);
                Healthgo.SetActive(false);
                Lifego.SetActive(false);
                Homego.SetActive(true);
                Cargo.SetActive(false);
            }
            if (CurrSt == 4)
            {
                Introgo.SetActive(false);
                Healthgo.SetActive(false);
                Lifego.SetActive(false);
                Homego.SetActive(false);
                Cargo.SetActive(true);
            }
            // Incremented after the panel switch, so the first press shows step 0.
            count++;
        }
    }

    /// <summary>
    /// Called when the virtual button is released.
    /// </summary>
    public void OnButtonReleased(VirtualButtonBehaviour vb)
    {
    }
    #endregion // IVIRTUAL_BUTTON_EVENTHANDLER_IMPLEMENTATION
}
