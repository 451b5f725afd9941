/*
 * Plays a splash sequence while build index 1 loads additively with activation held back. LoadGame
 * picks the full routine when GameSplashImage is set. That routine shrinks the logo, fades the
 * color screen and tracks progress. It then activates scene 1, moves this scene's other root
 * objects into it, makes it active, fades the splash and unloads scene 0. Otherwise the short
 * routine only shrinks and fades. Activation is then left to RunGameButton, which needs op already
 * set by LoadGame.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.Analytics;


public class SplashSceneLoader : MonoBehaviour {

    public Image colorScreen;
    private Image logoImageRenderer;
    public Image GameSplashImage;


    public Image progressBar;

    public GameObject betaScreen;

    AsyncOperation op;

    private void Awake()
    {
        logoImageRenderer = GetComponent<Image>();
    }

    public void LoadGame(){
        if (GameSplashImage == null)
        {
            StartCoroutine(EmpthyLoadRoutine());
        }
        else {
            StartCoroutine(GameLoadRoutine());
        }
       
    }

    IEnumerator GameLoadRoutine(){
        float GameTitleDuration = 0;
        float FixedLerpValue = 0;

        op = SceneManager.LoadSceneAsync(1, LoadSceneMode.Additive);
        // With activation held, Unity stops the load at progress 0.9, so scene 1 is loaded but
        // stays inactive until this flag becomes true.
        op.allowSceneActivation = false;

        yield return new WaitForSeconds(0.6f);

        GameSplashImage.gameObject.SetActive(true);
        logoImageRenderer.transform.localScale = new Vector3(1.08f,1.08f,1.08f);

        yield return new WaitForSeconds(0.1f);
        
        // Each step lerps from the current scale, so the logo shrinks fast. After about ten steps
        // t reaches 1 and the scale is zero, but the loop keeps waiting until the value reaches 9.
        while (FixedLerpValue < 9)
        {
            FixedLerpValue += 0.1f;
            logoImageRenderer.transform.localScale = Vector3.Lerp(logoImageRenderer.transform.localScale, Vector3.zero, FixedLerpValue);
            yield return new WaitForFixedUpdate();
        }

        // Each fixed update removes 0.1 alpha, so an opaque screen clears in about ten steps.
        while(colorScreen.color.a > 0){
            colorScreen.color = new Color(colorScreen.color.r, colorScreen.color.g, colorScreen.color.b, colorScreen.color.a - 0.1f);
            yield return new WaitForFixedUpdate();
        }

        GameTitleDuration = Time.timeSinceLevelLoad;

        while(op.progress < 0.9f)
        {
            progressBar.fillAmount = op.progress;
            yield return null;
        }
		// If loading finished within a second of the fades ending, wait a further 0.6 seconds so
		// the title stays on screen.
		if ( Time.timeSinceLevelLoad - GameTitleDuration < 1 )
		{
			yield return new WaitForSeconds(0.6f);
		}
		
		op.allowSceneActivation = true;
        Analytics.CustomEvent("Step_0");

        while (!op.isDone)
        {
            progressBar.fillAmount = op.progress;
            yield return null;
        }

        progressBar.fillAmount = 1;

        // Waits one more frame after the activated scene is loaded as scene index 1, before objects
        // move into it.
        yield return null;

        // The splash scene is still active here. Every root object except this object's parent is
        // moved into scene 1, so it survives when scene 0 is unloaded.
        GameObject[] trashObjects = SceneManager.GetActiveScene().GetRootGameObjects();
        for (int g = 0; g < trashObjects.Length; g++)
        {
			if (trashObjects [g] != gameObject.transform.parent.gameObject)
				SceneManager.MoveGameObjectToScene (trashObjects [g], SceneManager.GetSceneAt (1));
        }

        //Set the newly loaded scene as the active scene
        SceneManager.SetActiveScene(SceneManager.GetSceneAt(1));

        while (GameSplashImage.color.a > 0)
        {
            GameSplashImage.color = new Color(GameSplashImage.color.r, GameSplashImage.color.g, GameSplashImage.color.b, GameSplashImage.color.a - 0.05f);
            yield return new WaitForFixedUpdate();
        }
        yield return new WaitForFixedUpdate();
        // ... then unload this scene
        SceneManager.UnloadSceneAsync(0);


    }

    IEnumerator EmpthyLoadRoutine(){

        float FixedLerpValue = 0;

        op = SceneManager.LoadSceneAsync(1, LoadSceneMode.Additive);
		op.allowSceneActivation = false;

        while (op.progress <= 0.9f)
        {
            Debug.Log(op.progress);
            yield return null;
        }

        // A shorter shrink than the full routine, about eleven steps before the value passes 1.
        while(FixedLerpValue <= 1)
        {
            FixedLerpValue += 0.1f;
            logoImageRenderer.transform.localScale = Vector3.Lerp(logoImageRenderer.transform.localScale, Vector3.zero, FixedLerpValue);
            yield return new WaitForFixedUpdate();
        }

        // Fades by 0.06 alpha per step, about seventeen steps from opaque.
        while (colorScreen.color.a > 0)
        {
            colorScreen.color = new Color(colorScreen.color.r, colorScreen.color.g, colorScreen.color.b, colorScreen.color.a - 0.06f);
            yield return new WaitForFixedUpdate();
        }
        yield return new WaitForFixedUpdate();

    }

    //play beta
    public void RunGameButton()
    {
        // Releases the held activation so scene 1 completes and activates.
        op.allowSceneActivation = true;
        betaScreen.gameObject.SetActive(false);
    }
}
