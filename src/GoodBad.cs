using UnityEngine;

/// <summary>
/// Keeps at most one of _Good and _bad visible, and hides both at start.
/// </summary>
public class GoodBad : MonoBehaviour
{

    public GameObject _Good;
    public GameObject _bad;
    
    
    // Start is called before the first frame update
    void Start()
    {
        _Good.SetActive(false);
        _bad.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        
    }


    public void GGood()
    {
        _Good.SetActive(true);
        _bad.SetActive(false);
    }

    public void BBad()
    {
        _Good.SetActive(false);
        _bad.SetActive(true);
    }


}
