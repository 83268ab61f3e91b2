/*
 * Holds an enemy's position and integer type, set by the constructor; isCalled and prefab start
 * unset.
 */
using System;
using UnityEngine;

public class EnemyObject : UnityEngine.Object
{
    public Vector3 position;
    public int type;
    public bool isCalled;
    public GameObject prefab;
    public EnemyObject(Vector3 position, int type)
    {
        this.position = position;
        this.type = type;
    }
}
