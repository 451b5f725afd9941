/*
 * Emits single particles at a given position from particle systems indexed by eEmitterType.
 */
using UnityEngine;

public class GameEmmiterController : MonoBehaviour
{
    public ParticleSystem[] emitters;

    public static GameEmmiterController instance;

    private void Awake()
    {
        instance = this;
    }
    public void EmmitAtPosition(eEmitterType emiterType, Vector3 position)
    {
        // The whole system is moved before it emits one particle.
        emitters[(int)emiterType].transform.position = position;
        emitters[(int)emiterType].Emit(1);
    }


}
