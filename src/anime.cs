/*
 * Either button hides the first canvas, shows the second and writes two log lines.
 */
using UnityEngine;
using UnityEngine.UI;

public class anime : MonoBehaviour {

	// Use this for initialization
    public Canvas first;
    public Canvas second;
    public Button button1;
    public Button button2;

	void Start () {
            button1.onClick.AddListener(TaskOnClick);
            button2.onClick.AddListener(TaskOnClick);

            // A second listener on each button, so every click also logs the fixed message along
            // with the canvas swap.
            button1.onClick.AddListener(() => {
                TaskWithParameters("Hello");
            });
            button2.onClick.AddListener(() => {
                TaskWithParameters("Hello");
            });
        }

        void TaskOnClick() {
            // Setting enabled is idempotent, so repeat clicks keep the swap and only add logs.
            first.enabled = false;
            second.enabled = true;
            Debug.Log("done once");
        }

        void TaskWithParameters(string message)
        {
            Debug.Log(message);
        }
}
