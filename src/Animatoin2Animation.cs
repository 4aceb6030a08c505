/*
 * Shows _Animation1 for one second, then _Animation2 for one second, then hides both; the sequence
 * is started by name through ActivateCoroutine.
 */
using System.Collections;
using UnityEngine;

public class Animatoin2Animation : MonoBehaviour
{
    public GameObject _Animation1;
    public GameObject _Animation2;

    private void Start()
    {
        _Animation2.SetActive(false);
    }

    private IEnumerator AnimaT()
    {
        _Animation1.SetActive(true);
        yield return new WaitForSeconds(1f);
        _Animation1.SetActive(false);
        _Animation2.SetActive(true);
        yield return new WaitForSeconds(1f);
        _Animation2.SetActive(false);
    }

    /// <summary>
    /// The name must match AnimaT exactly, and each call starts a new run that overlaps any run
    /// already going.
    /// </summary>
    public void ActivateCoroutine(string coroutineName)
    {
        StartCoroutine(coroutineName);
    }
}
