/*
 * On tap, sets the user's eggnergy straight to its current limit.
 */
using UnityEngine;

public class Debug_EggnergyHack : MonoBehaviour 
{
	public void OnTap()
    {
        UserStats.eggnergy = UserStats.GetLimitEggnergy();
    }
}
