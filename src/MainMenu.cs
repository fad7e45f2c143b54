/*
 * Button handlers that load the next scene in build order, or quit the application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MainMenu : MonoBehaviour
{
    #region Public Methods

	public void PlayGame()
	{
		SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
	}


	public void QuitGame()
	{
		Application.Quit();
	}
    #endregion
}
