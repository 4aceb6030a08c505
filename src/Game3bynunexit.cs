/*
 * exit shows _tam and _tam2 and hides _tampic, _tampic2 and _exit together.
 */
using UnityEngine;

public class Game3bynunexit : MonoBehaviour {
    public GameObject _tampic, _tam,_tam2, _tampic2, _exit;
  
    public void exit()
    {
        _tam.SetActive(true);
        _tam2.SetActive(true);
        _tampic.SetActive(false);
        _tampic2.SetActive(false);
        _exit.SetActive(false);
    }
}
