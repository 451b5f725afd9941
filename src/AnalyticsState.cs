/*
 * A MonoBehaviour whose Start and Update callbacks have empty bodies, so attaching it has no
 * effect.
 */
using UnityEngine;

public class AnalyticsState : MonoBehaviour
{

	void Start()
	{

	}

	void Update()
	{

	}
}
