/*
 * Each NextBut method hides one of _Ob1 to _Ob5, shows _SetPack and hides _jang; the five differ
 * only in which _Ob they hide.
 */
using UnityEngine;

public class GGNext : MonoBehaviour

{
	public GameObject _Ob1, _Ob2, _Ob3, _Ob4, _Ob5;

	public GameObject _SetPack;
	public GameObject _ObF1, _ObF2 , _ObF3, _ObF4, _ObF5;
	public GameObject _jang;
	// Use this for initialization
	void Start () {

		// The _ObF objects start hidden, and no method in this class shows them again.
		_ObF1.SetActive (false);
		_ObF2.SetActive (false);
		_ObF3.SetActive (false);
		_ObF4.SetActive (false);
		_ObF5.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
	}

	public void NextBut1()
	{
		_Ob1.SetActive (false);
		_SetPack.SetActive (true);
		_jang.SetActive (false);
	}
	public void NextBut2()
	{
		_Ob2.SetActive (false);
		_SetPack.SetActive (true);
		_jang.SetActive (false);
	}
	public void NextBut3()
	{
		_Ob3.SetActive (false);
		_SetPack.SetActive (true);
		_jang.SetActive (false);
	}
	public void NextBut4()
	{
		_Ob4.SetActive (false);
		_SetPack.SetActive (true);
		_jang.SetActive (false);
	}
	public void NextBut5()
	{
		_Ob5.SetActive (false);
		_SetPack.SetActive (true);
		_jang.SetActive (false);
	}
}
