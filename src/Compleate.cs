/*
 * Loads the scene named "complete" when each of the first 21 objects in _Object is active.
 * activeSelf ignores the state of parents, so an object under a hidden parent still counts.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Compleate : MonoBehaviour {


    /// <summary>
    /// Entries past index 20 are never checked.
    /// </summary>
    public GameObject[] _Object;
    // Use this for initialization
    void Start () {
	}

    void Update() {
    }

    public void Comple()
    {
        // Needs at least 21 entries or this throws.
        if (_Object[0].activeSelf && _Object[1].activeSelf && _Object[2].activeSelf && _Object[3].activeSelf
            && _Object[4].activeSelf && _Object[5].activeSelf && _Object[6].activeSelf && _Object[7].activeSelf
            && _Object[8].activeSelf && _Object[9].activeSelf && _Object[10].activeSelf && _Object[11].activeSelf
            && _Object[12].activeSelf && _Object[13].activeSelf && _Object[14].activeSelf && _Object[15].activeSelf
            && _Object[16].activeSelf && _Object[17].activeSelf && _Object[18].activeSelf && _Object[19].activeSelf
            && _Object[20].activeSelf )
        {
            SceneManager.LoadScene("complete");
        }
    }


}
