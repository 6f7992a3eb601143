/*
 * Enables spawner objects from game flags each frame. Once JumpOnClick.isReversed is true,
 * isSpawnStraight latches true and spawnStraight is enabled; the static isSpawnReverse, cleared in
 * Start and never set true here, enables spawnReverse.
 */
using System;
using UnityEngine;

[Serializable]
public class LoopRun : MonoBehaviour
{
    public GameObject spawnStraight;
    public GameObject spawnReverse;
    public bool isSpawnStraight;
    public static bool isSpawnReverse;
    public virtual void Start()
    {
        isSpawnStraight = false;
        isSpawnReverse = false;
    }
    public virtual void Update()
    {
        if (JumpOnClick.isReversed == true)
        {
            isSpawnStraight = true;
        }
        if (isSpawnStraight == true)
        {
            spawnStraight.SetActive(true);
        }
        if (isSpawnReverse == true)
        {
            spawnReverse.SetActive(true);
        }
    }
}
