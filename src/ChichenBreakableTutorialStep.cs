/*
 * Spawns one Breakable at each node and listens to each one's broken delegate. Every break moves
 * the label to the next word and pulses it. When the number of breaks equals the number of nodes,
 * the tutorial moves on.
 */
using TMPro;
using UnityEngine;

public class ChichenBreakableTutorialStep : TutorialStep
{
    public Breakable prefab;
    public int PotCount;
    public int BrokenCount;

    public Transform[] nodes;

    public TextMeshProUGUI label;

    int index;
    public string[] words = new string[] { "TAP THEM",
                                    "BREAK THEM",
                                    "<3<3",
                                    "TAP THEM",
                                    "NO BRAKES"
                                    };

    float LastUpdate;

    public ScaleTweener tween;

    public override void Activate()
    {
        base.Activate();

        for(int i = 0; i < nodes.Length; i++)
        {
            // Spawns are tied to node indexes, so the step ends after exactly nodes.Length breaks.
            SpawnBreakable(i);
        }

        label.text = words[index];
    }

    public override void Dectivate()
    {
        base.Dectivate();
    }

    void SpawnBreakable(int NodePosition)
    {
        Breakable pot = Instantiate(prefab, nodes[NodePosition].transform.position, Quaternion.identity);
        pot.broken += BreakableLost;
    }

    void BreakableLost()
    {
        BrokenCount++;

        // The label moves forward one word per break, starting from words[0] shown in Activate.
        index++;

        label.text = words[index];

        tween.PlayTween();

        // For example, with 3 nodes the third break calls MoveNext.
        if(BrokenCount == nodes.Length)
        {
            TutorialManager.instance.MoveNext();
        }
    }
}
