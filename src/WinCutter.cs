/*
 * Makes a mesh flicker by tinting its material white with a random alpha, re-rolled whenever a
 * timer passes a random interval.
 */
using System;
using UnityEngine;

public class WinCutter : MonoBehaviour
{
    public MeshRenderer meshRenderer;

    private float time = 0f;
    private float countTimeToChange = 2f;

    // Use this for initialization
    void Start()
    {
        // The first interval falls between 0.1 and 0.2 seconds.
        countTimeToChange = UnityEngine.Random.Range(1f, 2f) / 10f;

        // Integer Range excludes 100, so alpha runs from 0 to 0.99.
        var alpha = UnityEngine.Random.Range(0, 100) / 100f;
        Color color = new Color(1, 1, 1, alpha);
        meshRenderer.material.color = color;
    }

    // Update is called once per frame
    void Update()
    {
        time += Time.deltaTime;
        if (time >= countTimeToChange)
        {
            time = 0;
            var alpha = UnityEngine.Random.Range(0, 100) / 100f;
            Color color = new Color(1, 1, 1, alpha);
            meshRenderer.material.color = color;

            // Later intervals are only 0.005 to 0.01 seconds, so alpha changes about every frame.
            countTimeToChange = UnityEngine.Random.Range(1f, 2f) / 200f;
        }

    }
}
