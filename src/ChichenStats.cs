using UnityEngine;

/// <summary>
/// A chichen's stats; InjectSpriterData sets hp from the rarity and rooms may override it.
/// </summary>
public class ChichenStats : MonoBehaviour
{
    public int hp;
}
