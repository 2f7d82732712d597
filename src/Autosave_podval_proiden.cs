using UnityEngine;
using System.Collections;

/// <summary>
/// Stores the podval flag after timeAutosave; Autosave_LoadLevel removes it when "del autosave" is
/// 1.
/// </summary>
public class Autosave_podval_proiden : MonoBehaviour
{
	//Автосохранение после проиграша на уровне Подвал Химпрома;
	
	public int podvalHimpromProiden;
	public float timeAutosave = 2f; //время от столкновения автомобиля до сохранения;
	
	void OnTriggerEnter ()
	{
		StartCoroutine(Example());
	}
	
	IEnumerator Example()
	{
		yield return new WaitForSeconds(timeAutosave);
		PlayerPrefs.SetInt("podval himprom proiden", podvalHimpromProiden);
		PlayerPrefs.Save();
		Debug.Log("Save");
	}	
}
