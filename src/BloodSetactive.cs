/*
 * Switches between seven page objects, with each PcNSet method leaving one page active, and sets
 * the volume of the _Audio source. CheckPage picks 0.2 or 0.4 from the chosen page's
 * BloodZoom.selected, and BloodZoom.Switch also calls SetVolume on this component, which it finds
 * on the object named Main Camera.
 */
using UnityEngine;

public class BloodSetactive : MonoBehaviour
{
    public GameObject _PC1;
    public GameObject _PC2;
    public GameObject _PC3;
    public GameObject _PC4;
    public GameObject _PC5;
    public GameObject _PC6;
    public GameObject _PC7;
    public GameObject _Audio;

    /// <summary>
    /// Requires _Audio to carry an AudioSource; Unity's AudioSource volume runs from 0 to 1.
    /// </summary>
    public void SetVolume(float val)
    {
        _Audio.GetComponent<AudioSource>().volume = val;
    }

    public void CheckPage(int val)
    {
        // Defaults to page 1, so any val outside 1 to 7 checks _PC1.
        GameObject GO = _PC1;
        
        switch (val)
        {
            case 1:
                GO = _PC1;
                break;
            case 2:
                GO = _PC2;
                break;
            case 3:
                GO = _PC3;
                break;
            case 4:
                GO = _PC4;
                break;
            case 5:
                GO = _PC5;
                break;
            case 6:
                GO = _PC6;
                break;
            case 7:
                GO = _PC7;
                break;
        }
        
        // For example, CheckPage(3) with _PC3's BloodZoom zoomed in gives 0.2, and otherwise 0.4.
        // The page needs a BloodZoom component or this line throws.
        if (GO.GetComponent<BloodZoom>().selected)
        {
            SetVolume(0.2f);
        } else
        {
            SetVolume(0.4f);
        }
    }

    /// <summary>
    /// Each PcNSet activates one page and deactivates the other six. Reactivating a page that is
    /// still marked selected makes its BloodZoom.OnEnable replay its audio.
    /// </summary>
    public void Pc1Set()
    {
        _PC1.SetActive(true);
        _PC2.SetActive(false);
        _PC3.SetActive(false);
        _PC4.SetActive(false);
        _PC5.SetActive(false);
        _PC6.SetActive(false);
        _PC7.SetActive(false);
    }

    public void Pc2Set()
    {
        _PC1.SetActive(false);
        _PC2.SetActive(true);
        _PC3.SetActive(false);
        _PC4.SetActive(false);
        _PC5.SetActive(false);
        _PC6.SetActive(false);
        _PC7.SetActive(false);
    }

    public void Pc3Set()
    {
        _PC1.SetActive(false);
        _PC2.SetActive(false);
        _PC3.SetActive(true);
        _PC4.SetActive(false);
        _PC5.SetActive(false);
        _PC6.SetActive(false);
        _PC7.SetActive(false);
    }

    public void Pc4Set()
    {
        _PC1.SetActive(false);
        _PC2.SetActive(false);
        _PC3.SetActive(false);
        _PC4.SetActive(true);
        _PC5.SetActive(false);
        _PC6.SetActive(false);
        _PC7.SetActive(false);
    }

    public void Pc5Set()
    {
        _PC1.SetActive(false);
        _PC2.SetActive(false);
        _PC3.SetActive(false);
        _PC4.SetActive(false);
        _PC5.SetActive(true);
        _PC6.SetActive(false);
        _PC7.SetActive(false);
    }

    public void Pc6Set()
    {
        _PC1.SetActive(false);
        _PC2.SetActive(false);
        _PC3.SetActive(false);
        _PC4.SetActive(false);
        _PC5.SetActive(false);
        _PC6.SetActive(true);
        _PC7.SetActive(false);
    }

    public void Pc7Set()
    {
        _PC1.SetActive(false);
        _PC2.SetActive(false);
        _PC3.SetActive(false);
        _PC4.SetActive(false);
        _PC5.SetActive(false);
        _PC6.SetActive(false);
        _PC7.SetActive(true);
    }
}
