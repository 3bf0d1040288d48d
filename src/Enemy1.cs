/*
 * Activates the assigned bullet object 0.55 seconds after this enemy starts, using a coroutine
 * launched in Start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Enemy1 : MonoBehaviour
{
    public GameObject bulletStraightFab;
    public bool shoot;
    private void Start()
    {
        StartCoroutine(shootFunc());
    }
    private IEnumerator shootFunc()
    {
        yield return new WaitForSeconds(0.55f);
        bulletStraightFab.SetActive(true);
    }
}
