using UnityEngine;

/// <summary>
/// The two objects serve as a pair of toggle icons; each call shows one and hides the other.
/// </summary>
public class mute : MonoBehaviour
{
    public GameObject _MasVo;
    public GameObject _Vo;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void MU()
    {
        _MasVo.SetActive(false);
        _Vo.SetActive(true);
    }
    public void ActiveVo()
    {
        _MasVo.SetActive(true);
        _Vo.SetActive(false);
    }
}
