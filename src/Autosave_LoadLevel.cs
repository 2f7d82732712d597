using UnityEngine;

public class Autosave_LoadLevel : MonoBehaviour
{
	//Автозагрузка сохранения, позиции объекта, всех нужных переменный, импульс объекта и т.д.;
	//Объект который требуется загрузить со всемы переменнными;
	public GameObject volga;
	//Педали GUI;
	public GameObject pedalGaza;
	public GameObject pedalNazad;
	//Локальные переменные;
	private float positionX;
	private float positionY;
	private float positionZ;
	
	private float rotationX;
	private float rotationY;
	private float rotationZ;
	private float rotationW;
	
	private int delAutosave;
	private int guiPedal;
	
	//переменные для загрузки уровня;
	private int loadLevel;
	private int loadLevelSave;
	
	/// <summary>
	/// PlayerPrefs.GetInt returns 0 for a missing key, so with no save nothing is deleted, the
	/// pedals stay visible and no level is loaded.
	/// </summary>
	void Start()
	{
		//при запуске -запрещаем удалить сохранения;
		delAutosave = 0;
		guiPedal = 0;
		
		//загрузка перменных;
		delAutosave = PlayerPrefs.GetInt ("del autosave");
		Trigger_povoroti_rulia.peremDvizhenieVpered = PlayerPrefs.GetInt("perem dvizhenie vpered");
		guiPedal = PlayerPrefs.GetInt("GUI pedal");
		
		loadLevel = Application.loadedLevel;
		// Level 0 and the level already open are never loaded again, so a scene cannot keep
		// reloading itself.
		loadLevelSave = PlayerPrefs.GetInt("level name");
		
		//загружаем сохрененный уровень;
		if (PlayerPrefs.HasKey("level name") && loadLevelSave != 0 && loadLevelSave != loadLevel)
		{
			Application.LoadLevel(loadLevelSave);
		}
		
		//если прошли больной уровень то удаляем все сохранения;
		if(delAutosave == 1)
		{
			// Only position, rotation, pedal and progress keys are removed; "level name" and "del
			// autosave" are kept.
			PlayerPrefs.DeleteKey("volga position x");
			PlayerPrefs.DeleteKey("volga position y");
			PlayerPrefs.DeleteKey("volga position z");
			
			PlayerPrefs.DeleteKey("volga rotation x");
			PlayerPrefs.DeleteKey("volga rotation y");
			PlayerPrefs.DeleteKey("volga rotation z");
			PlayerPrefs.DeleteKey("volga rotation w");
			PlayerPrefs.DeleteKey("perem dvizhenie vpered");
			PlayerPrefs.DeleteKey("GUI pedal");
			PlayerPrefs.DeleteKey("podval himprom proiden");
		}
		//если выключинли GUI педали то выключаем их;
		if (guiPedal == 1)
		{
			pedalGaza.SetActive(false);
			pedalNazad.SetActive(false);
		}
		
		//грузим сщхраненные данные;
		if (PlayerPrefs.HasKey("volga position x"))
		{
			// Deletion runs before this check, so after the game is finished the car keeps its
			// position from the scene.
			positionX = PlayerPrefs.GetFloat ("volga position x");
			positionY = PlayerPrefs.GetFloat ("volga position y");
			positionZ = PlayerPrefs.GetFloat ("volga position z");
			
			rotationX = PlayerPrefs.GetFloat ("volga rotation x");
			rotationY = PlayerPrefs.GetFloat ("volga rotation y");
			rotationZ = PlayerPrefs.GetFloat ("volga rotation z");
			rotationW = PlayerPrefs.GetFloat ("volga rotation w");
			
			volga.transform.position = new Vector3(positionX,positionY,positionZ);
			// Components are used as saved, in the x, y, z, w order written by Autosave.
			volga.transform.rotation = new Quaternion(rotationX,rotationY,rotationZ,rotationW);
			
			Debug.Log("Load");	
		}
	}
}
