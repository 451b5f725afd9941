/*
 * Every frame rewrites the label from UserStats: type 0 shows the eggnergy limit, 1 the current
 * eggnergy, and any other value the eggnergy count.
 */
using TMPro;
using UnityEngine;

public class Debug_EggnergyTarget : MonoBehaviour
{
    public TextMeshProUGUI label;
    public int type;
	// Update is called once per frame
	void Update () 
    {
        if(type == 0)
        {
            label.text = "Target : "+UserStats.GetLimitEggnergy();
        }
        else if (type == 1)
        {
            label.text = "Current : " + UserStats.eggnergy;
        }
        else
        {
            label.text = "Level : " + UserStats.EggnergyCount;
        }
	}
}
