using UnityEngine;
using System.Collections;

/// <summary>
/// Hides every object in DisableObjects each time this component is enabled. After Delay seconds it
/// shows them again one by one, 0.1 seconds apart.
/// </summary>
public class ObjectDelayer : MonoBehaviour {

    private IEnumerator Delayer;
    public GameObject[] DisableObjects;

    public float Delay = 1;

    void OnEnable()
    {
        // Re-enabling stops any run still in progress, so two runs never toggle the same objects
        // at once.
        if (Delayer != null) {
            StopCoroutine(Delayer);
        }
        Delayer = DelayerRoutine();
        StartCoroutine(Delayer);
    }

   private IEnumerator DelayerRoutine() {
        for (int i = 0; i < DisableObjects.Length; i++) {
            DisableObjects[i].SetActive(false);
        }

        yield return new WaitForSeconds(Delay);

        // With three objects and Delay 1, they reappear at 1.0, 1.1 and 1.2 seconds after
        // enabling.
        for (int i = 0; i < DisableObjects.Length; i++) {
            DisableObjects[i].SetActive(true);
            yield return new WaitForSeconds(0.1f);
        }

        Delayer = null;
    }
}
