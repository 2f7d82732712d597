using UnityEngine;
using System.Collections;

/// <summary>
/// Saves the car state to PlayerPrefs a delay after something enters this trigger;
/// Autosave_LoadLevel reads back the same key names.
/// </summary>
public class Autosave : MonoBehaviour
{
	//Скрипт автосохранения,автозагрузки;
	//Обьект которы требуется сохранить;
	public GameObject volga;
	//Имя уровня который будем сохранять;
	public int levelName = 0;
	//выключить автосхранения, требуется после конца прохождения игры, чтобы удалить сохранения;
	public int delSave = 0; 
	//Перменная движения автомобиля вперед;
	public int dvizhenieVpered;
	//Выключение GUI педали;
	public int guiPedalOff;
	
	public float timeAutosave = 2f; //Время от столкновения автомобиля до сохранения;
	
	/// <summary>
	/// Every entry starts its own coroutine, so several entries within timeAutosave each save once.
	/// </summary>
	void OnTriggerEnter ()
	{
		StartCoroutine(Example());
	}
	
	IEnumerator Example()
	{
		// Values are read after the wait, so the saved position is where the car is then, not
		// where it entered.
		yield return new WaitForSeconds(timeAutosave);
		// Setting delSave to 1 makes the next Autosave_LoadLevel start delete the saved car state
		// and flags.
		PlayerPrefs.SetInt("del autosave", delSave);
		PlayerPrefs.SetInt ("level name", levelName);
		PlayerPrefs.SetFloat ("volga position x", volga.transform.position.x);
		PlayerPrefs.SetFloat ("volga position y", volga.transform.position.y);
		PlayerPrefs.SetFloat ("volga position z", volga.transform.position.z);
		
		PlayerPrefs.SetFloat ("volga rotation x", volga.transform.rotation.x);
		PlayerPrefs.SetFloat ("volga rotation y", volga.transform.rotation.y);
		PlayerPrefs.SetFloat ("volga rotation z", volga.transform.rotation.z);
		PlayerPrefs.SetFloat ("volga rotation w", volga.transform.rotation.w);
		PlayerPrefs.SetInt("GUI pedal", guiPedalOff);
		
		PlayerPrefs.SetInt ("perem dvizhenie vpered", dvizhenieVpered);
		PlayerPrefs.Save();
		Debug.Log("Save");
	}
}
