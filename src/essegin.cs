/*
 * Each public method loads one scene by name: egzersiz, anamenu or bolumsecme; each scene must be
 * in the build.
 */
using UnityEngine;

public class essegin : MonoBehaviour
{
    public void sahnedegis()
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene("egzersiz");
    }
    public void anamenu() {
		Debug.Log("oldu");
			UnityEngine.SceneManagement.SceneManager.LoadScene("anamenu");
    }
    public void sliderbolum() {
		Debug.Log("oldu");
			UnityEngine.SceneManagement.SceneManager.LoadScene("bolumsecme");
    }
}
