using UnityEngine;

/// <summary>
/// Has no behaviour yet; the methods are empty.
/// </summary>
public class MoveDot : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
