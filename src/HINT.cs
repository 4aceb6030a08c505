using UnityEngine;

/// <summary>
/// Shows or hides the single hint object.
/// </summary>
public class HINT : MonoBehaviour
{
    public GameObject _hint;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }


    public void Hintset()
    {
        _hint.SetActive(true);
    }
    public void HideHint()
    {
        _hint.SetActive(false);
    }
}
