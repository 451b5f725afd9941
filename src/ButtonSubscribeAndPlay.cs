/*
 * Plays the chosen sound clip through the shared SoundManager whenever the Button on the same
 * GameObject is clicked.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class ButtonSubscribeAndPlay : MonoBehaviour
{
    public eSoundClips clip;
    private Button button;

    private void Awake()
    {
        button = GetComponent<Button>();

        button.onClick.AddListener(PlaySound);
    }

    private void PlaySound()
    {
        SoundManager.instance.PlaySound(clip);
    }
}
