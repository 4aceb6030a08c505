/*
 * Runs timed sequences as coroutines started by name through ActivateCoroutine. AnOpen reveals the
 * scene objects after two seconds. SShower and SSoup each show an effect object for five seconds,
 * then swap _pai1 for _pai2 or _pai2 for _pai3. SShower switches on the soup object's Button and
 * ButtonBounce components and SSoup those of the towel object, so in this class the soup step is
 * enabled only by the shower step and the towel step only by the soap step. TTowel shows _towel2
 * for five seconds and reveals _Skip one second later.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class CleanUp : MonoBehaviour
{

    public GameObject _body;
    public GameObject _pai1, _pai2, _pai3;
    public GameObject _towel, _towel2;
    public GameObject _soup;
    public GameObject _sponge;
    public GameObject _shower, _shower2;
    public GameObject _back;

    public GameObject _Skip;
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    IEnumerator AnOpen()
    {
        yield return new WaitForSeconds(2f);
        _back.SetActive(true);
        _body.SetActive(true);
        _pai1.SetActive(true);
        _towel.SetActive(true);
        _soup.SetActive(true);
        _shower.SetActive(true);
    }
    IEnumerator SShower()
    {
        yield return new WaitForSeconds(0f);
        _shower2.SetActive(true);
        yield return new WaitForSeconds(5f);
        _pai1.SetActive(false);
        _shower2.SetActive(false);

        _pai2.SetActive(true);

        _soup.GetComponent<Button>().enabled = true;
        _soup.GetComponent<ButtonBounce>().enabled = true;
    }

    IEnumerator SSoup()
    {
        yield return new WaitForSeconds(0f);
        _sponge.SetActive(true);

        yield return new WaitForSeconds(5f);
        _pai2.SetActive(false);
        _sponge.SetActive(false);

        _pai3.SetActive(true);

        _towel.GetComponent<Button>().enabled = true;
        _towel.GetComponent<ButtonBounce>().enabled = true;
    }
    IEnumerator TTowel()
    {
        yield return new WaitForSeconds(0f);
        _towel2.SetActive(true);
        yield return new WaitForSeconds(5f);

        _towel2.SetActive(false);

        _pai3.SetActive(true);
        yield return new WaitForSeconds(1f);

        _Skip.SetActive(true);
    }

    /// <summary>
    /// The string must match a coroutine name in this class exactly, such as "SShower"; starting
    /// the same one twice runs two overlapping copies.
    /// </summary>
    public void ActivateCoroutine(string coroutineName)
    {
        StartCoroutine(coroutineName);
    }
}
