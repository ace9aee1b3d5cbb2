/*
 * Places a driving level's vehicles, start marker and camera from the saved "level" number, then
 * picks the bus colour from the saved "color" number. Start runs levelmanage first, so cam2 is
 * already posed when waitad swaps to it two seconds later. Each level branch also starts two
 * four-second coroutines: waitfor turns on the control object and waitfor1 hides the hint text. On
 * a typical run, at 0 s the level is laid out, at 2 s cam2 replaces cam1, and at 4 s the controls
 * appear and the hint disappears.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Holds no state of its own beyond inspector references. All choices come from PlayerPrefs, so the
/// scene's layout depends on what was saved before this scene loaded.
/// </summary>
public class levelmanger : MonoBehaviour {
	public Text text1;
	/// <summary>
	/// Only the one Level object whose number matches the saved level is switched on. The others
	/// are never switched off here, so they keep whatever active state the scene gave them.
	/// </summary>
	public GameObject Level1,Level2,Level3,Level4,Level5
		,Level6,Level7,Level8,Level9,Level10,Level11,Level12
		,Level13,Level14,Level15,Level16,Level17,Level18,Level19,Level20,Level21,Level22,Level23,Level24,Level25;
	/// <summary>
	/// In every branch player2 and player3 get the same position and rotation. player1 sits about
	/// 1.2 units to one side, and its yaw usually differs from theirs by about 180 degrees. build
	/// is touched only by level 14.
	/// </summary>
	public GameObject player1,player2,player3,yellowbus,redbus,bluebus,build,Startimage,message,control;
	public Text cubetext;
	/// <summary>
	/// cam1 is shown first. cam2 takes over after two seconds, posed in levelmanage at the same
	/// spot as Startimage.
	/// </summary>
	public GameObject cam1,cam2;

	/// <summary>
	/// Runs at most once per scene, because levelmanage starts it only inside a matching level
	/// branch. With no matching level, control keeps its scene state.
	/// </summary>
	IEnumerator waitfor()
	{
		// Uses scaled time. If Time.timeScale is 0, the wait does not finish and control stays
		// off.
		yield return new WaitForSeconds (4.0f);
		control.SetActive (true);

	}
	/// <summary>
	/// Every level branch sets cubetext.text and then starts this coroutine straight away, so each
	/// hint is shown for four seconds, as long as a hint picked up on the way.
	/// </summary>
	IEnumerator waitfor1()
	{
		yield return new WaitForSeconds (4f);
		cubetext.enabled = false;

	}
    /// <summary>
    /// The order matters here. levelmanage must run before waitad is started, or cam2 could be
    /// shown before it has been moved to the level's start pose.
    /// </summary>
    void Start () {
		levelmanage ();

		// PlayerPrefs.GetInt returns 0 for a missing key. If "color" is 0 or anything other than
		// 1, 2 or 3, none of the three buses is changed, so they keep their scene states. Each
		// matching branch turns on exactly one bus and turns the other two off.
		if (PlayerPrefs.GetInt ("color") == 1) {
			yellowbus.SetActive (true);
			redbus.SetActive (false);
			bluebus.SetActive (false);
		} else if (PlayerPrefs.GetInt ("color") == 2) {
			redbus.SetActive (true);
			yellowbus.SetActive (false);
			bluebus.SetActive (false);
		} else if (PlayerPrefs.GetInt ("color") == 3) {
			bluebus.SetActive (true);
			yellowbus.SetActive (false);
			redbus.SetActive (false);
		}
			// The camera swap runs no matter which level was loaded, even when no level branch
			// matched.
			cam1.SetActive (true);
			StartCoroutine (waitad());
		
	}

	/// <summary>
	/// Uses two seconds, half the four-second waits in the level branches. The player therefore
	/// sees the cam2 view for two seconds before the controls appear.
	/// </summary>
	IEnumerator waitad(){
		yield return new WaitForSeconds (2f);
		cam2.SetActive (true);
		cam1.SetActive (false);
	}


	

	/// <summary>
	/// Per-frame work is empty. Everything here happens once, from Start and the coroutines it
	/// launches.
	/// </summary>
	void Update () {
	
	}

	/// <summary>
	/// Reads "level" again for each comparison and runs at most one branch. Every branch follows
	/// the same steps: start waitfor, place player1 to player3, give Startimage and cam2 an
	/// identical pose, set the hint, start waitfor1 and enable the level's root object. A saved
	/// level of 0 (missing key) or above 25 matches nothing, so no object is moved or enabled and
	/// neither coroutine starts.
	/// </summary>
	public void levelmanage(){
		if(PlayerPrefs.GetInt("level")==1)
		{
			// Starting the control timer before the transforms are set makes no difference,
			// because the coroutine first yields for four seconds.
			StartCoroutine(waitfor());
			
			// The same position is applied to whichever bus is active, because the choice of bus
			// is made later in Start and only toggles the objects.
			player1.transform.position = new Vector3(-55.88f, 21.236f, 36.55f);
			player1.transform.eulerAngles = new Vector3(0f, 0f, 0f);
			player2.transform.position = new Vector3(-57.1f, 21.23f, 36.58f);
			player2.transform.eulerAngles = new Vector3(0f, 0f, 0f);
			player3.transform.position = new Vector3(-57.1f, 21.23f, 36.58f);
			player3.transform.eulerAngles = new Vector3(0f, 0f, 0f);
			
			// Startimage and cam2 get the same pose. The X tilt of about 90 degrees turns both to
			// look almost straight down.
			Startimage.transform.position = new Vector3(-57.12f, 21.26f, 36.63f);
			Startimage.transform.eulerAngles = new Vector3(90.112f, 180f, 89.823f);
			
			cam2.transform.position = new Vector3(-57.12f, 21.26f, 36.63f);
			cam2.transform.eulerAngles = new Vector3(90.112f, 180f, 89.823f);

			// The text is replaced but cubetext is not re-enabled here. It is shown only if it is
			// already enabled in the scene.
			cubetext.text="Hint:park car at parking area";
			StartCoroutine(waitfor1());

			// Enabling the level root last means its objects appear after the vehicles have
			// already been moved to the start.
			Level1.SetActive(true);
		}
		else if(PlayerPrefs.GetInt("level")==2)
		{
			// Levels 2, 4, 8, 15, 16, 17 and 18 use exactly these poses and the reverse-gear hint;
			// only the enabled Level object differs. Changing a start point for one of them means
			// editing its own branch.
			StartCoroutine(waitfor());
			player1.transform.position = new Vector3(-45.88f, 0.89f, 29.22f);
			player1.transform.eulerAngles = new Vector3(0f, -1.822f, 0f);
			player2.transform.position = new Vector3(-47.13f, 0.938f, 29.31f);
			player2.transform.eulerAngles = new Vector3(0f, 0f, 0f);
			player3.transform.position = new Vector3(-47.13f, 0.938f, 29.31f);
			player3.transform.eulerAngles = new Vector3(0f, 0f, 0f);
			
			Startimage.transform.position = new Vector3(-47.12f, 0.954f, 29.18f);
			Startimage.transform.eulerAngles = new Vector3(90.164f, -60.547f, 29.90999f);
			
			cam2.transform.position = new Vector3(-47.12f, 0.954f, 29.18f);
			cam2.transform.eulerAngles = new Vector3(90.164f, -60.547f, 29.90999f);

			cubetext.text="Hint:use reverse gear";
			StartCoroutine(waitfor1());
			Level2.SetActive(true);
		}
		else if(PlayerPrefs.GetInt("level")==3)
		{
			
			// Level 7 repeats these poses, differing only in its hint and its Level object.
			StartCoroutine(waitfor());
			player1.transform.position = new Vector3(-25.02f, 22.334f, 28.69f);
			player1.transform.eulerAngles = new Vector3(0f, -88.36201f, 0f);
			player2.transform.position = new Vector3(-25.11f, 22.37f, 27.41f);
			player2.transform.eulerAngles = new Vector3(0f, -90f, 0f);
			player3.transform.position = new Vector3(-25.11f, 22.37f, 27.41f);
			player3.transform.eulerAngles = new Vector3(0f, -90f, 0f);
			
			Startimage.transform.position = new Vector3(-25.14f, 22.391f, 27.41f);
			Startimage.transform.eulerAngles = new Vector3(90.164f, -149.548f, 29.907f);
			
			cam2.transform.position = new Vector3(-25.14f, 22.391f, 27.41f);
			cam2.transform.eulerAngles = new Vector3(90.164f, -149.548f, 29.907f);

			cubetext.text="Hint:park car at parking area";
			StartCoroutine(waitfor1());
			Level3.SetActive(true);
		}
		else if(PlayerPrefs.GetInt("level")==4)
		{
			StartCoroutine(waitfor());
			player1.transform.position = new Vector3(-45.88f, 0.89f, 29.22f);
			player1.transform.eulerAngles = new Vector3(0f, -1.822f, 0f);
			player2.transform.position = new Vector3(-47.13f, 0.938f, 29.31f);
			player2.transform.eulerAngles = new Vector3(0f, 0f, 0f);
			player3.transform.position = new Vector3(-47.13f, 0.938f, 29.31f);
			player3.transform.eulerAngles = new Vector3(0f, 0f, 0f);
			
			Startimage.transform.position = new Vector3(-47.12f, 0.954f, 29.18f);
			Startimage.transform.eulerAngles = new Vector3(90.164f, -60.547f, 29.90999f);
			
			cam2.transform.position = new Vector3(-47.12f, 0.954f, 29.18f);
			cam2.transform.eulerAngles = new Vector3(90.164f, -60.547f, 29.90999f);

			cubetext.text="Hint:use reverse gear";
			StartCoroutine(waitfor1());
			Level4.SetActive(true);
		}
		else if(PlayerPrefs.GetInt("level")==5)
		{
			StartCoroutine(waitfor());
			// Unity folds Euler angles into 0 to 360 degrees. Here -269.582 plus 360 gives 90.418,
			// close to the 90 used for player2 and player3.
			player1.transform.position = new Vector3(-0.33f,3.86f, 44.64f);
			player1.transform.eulerAngles = new Vector3(0f, -269.582f, 0f);
			player2.transform.position = new Vector3(-0.510f, 3.874f, 45.83f);
			player2.transform.eulerAngles = new Vector3(0f, 90f, 0f);
			player3.transform.position = new Vector3(-0.510f, 3.874f, 45.83f);
			player3.transform.eulerAngles = new Vector3(0f, 90f, 0f);
			
			Startimage.transform.position = new Vector3(-0.343f, 3.899f, 45.873f);
			Startimage.transform.eulerAngles = new Vector3(90.164f, -149.548f, 29.907f);
			
			cam2.transform.position = new Vector3(-0.343f, 3.899f, 45.873f);
			cam2.transform.eulerAngles = new Vector3(90.164f, -149.548f, 29.907f);

			cubetext.text="Hint:use reverse gear";
			StartCoroutine(waitfor1());
			Level5.SetActive(true);
		}
		else if(PlayerPrefs.GetInt("level")==6)
		{
				// Same Startimage and cam2 pose and the same player2/player3 spot as level 2, but
				// all three vehicles face 180 degrees. player1 is shifted about 1.25 units in X
				// instead.
				StartCoroutine(waitfor());
				player1.transform.position = new Vector3(-48.38f, 0.92f, 29.32f);
				player1.transform.eulerAngles = new Vector3(0f, 180f, 0f);
				player2.transform.position = new Vector3(-47.13f, 0.938f, 29.31f);
				player2.transform.eulerAngles = new Vector3(0f, 180f, 0f);
				player3.transform.position = new Vector3(-47.13f, 0.938f, 29.31f);
				player3.transform.eulerAngles = new Vector3(0f, 180f, 0f);
				
				Startimage.transform.position = new Vector3(-47.12f, 0.954f, 29.18f);
				Startimage.transform.eulerAngles = new Vector3(90.164f, -60.547f, 29.90999f);
				
				cam2.transform.position = new Vector3(-47.12f, 0.954f, 29.18f);
				cam2.transform.eulerAngles = new Vector3(90.164f, -60.547f, 29.90999f);
				cubetext.text="Hint:use reverse gear";
			StartCoroutine(waitfor1());
				Level6.SetActive(true);
		}
		else if(PlayerPrefs.GetInt("level")==7)
		{
			// Same placement as level 3; only the hint text and the enabled Level7 differ.
			StartCoroutine(waitfor());
				player1.transform.position = new Vector3(-25.02f, 22.334f, 28.69f);
				player1.transform.eulerAngles = new Vector3(0f, -88.36201f, 0f);
				player2.transform.position = new Vector3(-25.11f, 22.37f, 27.41f);
				player2.transform.eulerAngles = new Vector3(0f, -90f, 0f);
				player3.transform.position = new Vector3(-25.11f, 22.37f, 27.41f);
				player3.transform.eulerAngles = new Vector3(0f, -90f, 0f);
				
				Startimage.transform.position = new Vector3(-25.14f, 22.391f, 27.41f);
				Startimage.transform.eulerAngles = new Vector3(90.164f, -149.548f, 29.907f);
				
				cam2.transform.position = new Vector3(-25.14f, 22.391f, 27.41f);
				cam2.transform.eulerAngles = new Vector3(90.164f, -149.548f, 29.907f);

				cubetext.text="Hint:control car speed";
			StartCoroutine(waitfor1());
				Level7.SetActive(true);
		}
		else if(PlayerPrefs.GetInt("level")==8)
		{
			// Identical to the level 2 branch apart from enabling Level8.
			StartCoroutine(waitfor());
				player1.transform.position = new Vector3(-45.88f, 0.89f, 29.22f);
				player1.transform.eulerAngles = new Vector3(0f, -1.822f, 0f);
				player2.transform.position = new Vector3(-47.13f, 0.938f, 29.31f);
				player2.transform.eulerAngles = new Vector3(0f, 0f, 0f);
				player3.transform.position = new Vector3(-47.13f, 0.938f, 29.31f);
				player3.transform.eulerAngles = new Vector3(0f, 0f, 0f);
				
				Startimage.transform.position = new Vector3(-47.12f, 0.954f, 29.18f);
				Startimage.transform.eulerAngles = new Vector3(90.164f, -60.547f, 29.90999f);
				
				cam2.transform.position = new Vector3(-47.12f, 0.954f, 29.18f);
				cam2.transform.eulerAngles = new Vector3(90.164f, -60.547f, 29.90999f);

				cubetext.text="Hint:use reverse gear";
			StartCoroutine(waitfor1());
				Level8.SetActive(true);
		}
		else if(PlayerPrefs.GetInt("level")==9)
		{
			StartCoroutine(waitfor());
				// For player1, -180.402 is about 179.6 degrees after Unity folds it, close to the
				// 180 for the other two vehicles.
				player1.transform.position = new Vector3(-53.95f,8.22f, 13.77f);
				player1.transform.eulerAngles = new Vector3(0f, -180.402f, 0f);
				player2.transform.position = new Vector3(-52.71f, 8.237f, 13.97f);
				player2.transform.eulerAngles = new Vector3(0f, 180f, 0f);
				player3.transform.position = new Vector3(-52.71f, 8.237f, 13.97f);
				player3.transform.eulerAngles = new Vector3(0f, 180f, 0f);
				
				Startimage.transform.position = new Vector3(-52.68f, 8.25f, 13.79f);
				Startimage.transform.eulerAngles = new Vector3(90.164f, -62.03699f, 29.89799f);
				
				cam2.transform.position = new Vector3(-52.68f, 8.25f, 13.79f);
				cam2.transform.eulerAngles = new Vector3(90.164f, -62.03699f, 29.89799f);
				cubetext.text="Hint:control car speed";
			StartCoroutine(waitfor1());
				Level9.SetActive(true);
		}
		else if(PlayerPrefs.GetInt("level")==10)
		{
			StartCoroutine(waitfor());
			// For player1, -271.289 plus 360 is 88.711 degrees, almost the 90 given to player2 and
			// player3.
			player1.transform.position = new Vector3(61.54f, 0.92f, -94.54f);
			player1.transform.eulerAngles = new Vector3(0f, -271.289f, 0f);
			player2.transform.position = new Vector3(61.33f, 0.936f, -93.31f);
			player2.transform.eulerAngles = new Vector3(0f, 90f, 0f);
			player3.transform.position = new Vector3(61.33f, 0.936f, -93.31f);
			player3.transform.eulerAngles = new Vector3(0f, 90f, 0f);
			
			Startimage.transform.position = new Vector3(61.6f, 0.95f, -93.29f);
			Startimage.transform.eulerAngles = new Vector3(90.164f, 28.961f, 29.90199f);
			
			cam2.transform.position = new Vector3(61.6f, 0.95f, -93.29f);
			cam2.transform.eulerAngles = new Vector3(90.164f, 28.961f, 29.90199f);
			cubetext.text="Hint:Avoid to hit buildings";

			StartCoroutine(waitfor1());
			Level10.SetActive(true);
		}
		else if(PlayerPrefs.GetInt("level")==11)
		{	StartCoroutine(waitfor());
			// Here -358.546 folds to 1.454 degrees, close to the 0 used for the other vehicles.
			player1.transform.position = new Vector3(77.2f, 0.92f, -90.34f);
			player1.transform.eulerAngles = new Vector3(0f, -358.546f, 0f);
			player2.transform.position = new Vector3(75.97f, 0.936f, -90.36f);
			player2.transform.eulerAngles = new Vector3(0f, 0f, 0f);
			player3.transform.position = new Vector3(75.97f, 0.936f, -90.36f);
			player3.transform.eulerAngles = new Vector3(0f, 0f, 0f);
			
			Startimage.transform.position = new Vector3(75.95f, 0.95f, -90.22f);
			Startimage.transform.eulerAngles = new Vector3(90.16299f, -59.00299f, 29.911f);
			
			cam2.transform.position = new Vector3(75.95f, 0.95f, -90.22f);
			cam2.transform.eulerAngles = new Vector3(90.16299f, -59.00299f, 29.911f);
			
			cubetext.text="Hint:Mentain your car balance";
			StartCoroutine(waitfor1());
			Level11.SetActive(true);
		}
		else if(PlayerPrefs.GetInt("level")==12)
		{
			StartCoroutine(waitfor());
			player1.transform.position = new Vector3(39.01f, 7.379f, -10.55f);
			// Here -450.307 plus 360 is -90.307, close to the -90 used for player2 and player3.
			player1.transform.eulerAngles = new Vector3(0f, -450.307f, 0f);
			player2.transform.position = new Vector3(38.98f, 7.4f, -11.79478f);
			player2.transform.eulerAngles = new Vector3(0f, -90f, 0f);
			player3.transform.position = new Vector3(38.98f, 7.4f, -11.79478f);
			player3.transform.eulerAngles = new Vector3(0f, -90f, 0f);
			
			Startimage.transform.position = new Vector3(38.98f, 7.424f, -11.82f);
			Startimage.transform.eulerAngles = new Vector3(90.16299f, 29.28899f, 29.92899f);
			
			cam2.transform.position = new Vector3(38.98f, 7.424f, -11.82f);
			cam2.transform.eulerAngles = new Vector3(90.16299f, 29.28899f, 29.92899f);
			cubetext.text="Hint:control speed and steering";

			StartCoroutine(waitfor1());
			Level12.SetActive(true);
		}
		else if(PlayerPrefs.GetInt("level")==13)
		{
			StartCoroutine(waitfor());
			// Here -359.925 folds to 0.075 degrees, so all three vehicles face roughly 0.
			player1.transform.position = new Vector3(72.56f, 9.055f, -77.21f);
			player1.transform.eulerAngles = new Vector3(0f, -359.925f, 0f);
			player2.transform.position = new Vector3(71.33f, 9.07f, -77.25f);
			player2.transform.eulerAngles = new Vector3(0f, 0f, 0f);
			player3.transform.position = new Vector3(71.33f, 9.07f, -77.25f);
			player3.transform.eulerAngles = new Vector3(0f, 0f, 0f);
			
			Startimage.transform.position = new Vector3(71.31f, 9.075f, -77.21f);
			Startimage.transform.eulerAngles = new Vector3(90.16599f, 120.641f, 29.93999f);
			
			cam2.transform.position = new Vector3(71.31f, 9.075f, -77.21f);
			cam2.transform.eulerAngles = new Vector3(90.16599f, 120.641f, 29.93999f);
			
			cubetext.text="Hint:control speed and Mantain balance";

			StartCoroutine(waitfor1());
			Level13.SetActive(true);
		}
		else if(PlayerPrefs.GetInt("level")==14)
		{
			StartCoroutine(waitfor());
			// Here -359.457 folds to 0.543 degrees, close to the other vehicles' 0.
			player1.transform.position = new Vector3(-45.42f, 0.92f, 44.84f);
			player1.transform.eulerAngles = new Vector3(0f, -359.457f, 0f);
			player2.transform.position = new Vector3(-46.71f, 0.947f, 44.81f);
			player2.transform.eulerAngles = new Vector3(0f, 0f, 0f);
			player3.transform.position = new Vector3(-46.71f, 0.947f, 44.81f);
			player3.transform.eulerAngles = new Vector3(0f, 0f, 0f);
			
			Startimage.transform.position = new Vector3(-46.68f, 0.958f, 44.83f);
			Startimage.transform.eulerAngles = new Vector3(90.16599f, 120.641f, 29.93999f);
			
			cam2.transform.position = new Vector3(-46.68f, 0.958f, 44.83f);
			cam2.transform.eulerAngles = new Vector3(90.16599f, 120.641f, 29.93999f);
			
			cubetext.text="Hint:control steering";

			StartCoroutine(waitfor1());
			Level14.SetActive(true);
			// Turning build off only in this branch means any other level keeps build in its scene
			// state.
			build.SetActive(false);

		}
		else if(PlayerPrefs.GetInt("level")==15)
		{
			StartCoroutine(waitfor());
			// Same poses and hint as level 2; enables Level15.
			player1.transform.position = new Vector3(-45.88f, 0.89f, 29.22f);
			player1.transform.eulerAngles = new Vector3(0f, -1.822f, 0f);
			player2.transform.position = new Vector3(-47.13f, 0.938f, 29.31f);
			player2.transform.eulerAngles = new Vector3(0f, 0f, 0f);
			player3.transform.position = new Vector3(-47.13f, 0.938f, 29.31f);
			player3.transform.eulerAngles = new Vector3(0f, 0f, 0f);
			
			Startimage.transform.position = new Vector3(-47.12f, 0.954f, 29.18f);
			Startimage.transform.eulerAngles = new Vector3(90.164f, -60.547f, 29.90999f);
			
			cam2.transform.position = new Vector3(-47.12f, 0.954f, 29.18f);
			cam2.transform.eulerAngles = new Vector3(90.164f, -60.547f, 29.90999f);
			cubetext.text="Hint:use reverse gear";
			StartCoroutine(waitfor1());
			Level15.SetActive(true);
		}
		else if(PlayerPrefs.GetInt("level")==16)
		{
			
			// Same poses and hint as level 2; enables Level16.
			StartCoroutine(waitfor());
			player1.transform.position = new Vector3(-45.88f, 0.89f, 29.22f);
			player1.transform.eulerAngles = new Vector3(0f, -1.822f, 0f);
			player2.transform.position = new Vector3(-47.13f, 0.938f, 29.31f);
			player2.transform.eulerAngles = new Vector3(0f, 0f, 0f);
			player3.transform.position = new Vector3(-47.13f, 0.938f, 29.31f);
			player3.transform.eulerAngles = new Vector3(0f, 0f, 0f);
			
			Startimage.transform.position = new Vector3(-47.12f, 0.954f, 29.18f);
			Startimage.transform.eulerAngles = new Vector3(90.164f, -60.547f, 29.90999f);
			
			cam2.transform.position = new Vector3(-47.12f, 0.954f, 29.18f);
			cam2.transform.eulerAngles = new Vector3(90.164f, -60.547f, 29.90999f);
			cubetext.text="Hint:use reverse gear";
			StartCoroutine(waitfor1());
			Level16.SetActive(true);
		}
		else if(PlayerPrefs.GetInt("level")==17)
		{
			StartCoroutine(waitfor());
			// Same poses and hint as level 2; enables Level17.
			player1.transform.position = new Vector3(-45.88f, 0.89f, 29.22f);
			player1.transform.eulerAngles = new Vector3(0f, -1.822f, 0f);
			player2.transform.position = new Vector3(-47.13f, 0.938f, 29.31f);
			player2.transform.eulerAngles = new Vector3(0f, 0f, 0f);
			player3.transform.position = new Vector3(-47.13f, 0.938f, 29.31f);
			player3.transform.eulerAngles = new Vector3(0f, 0f, 0f);
			
			Startimage.transform.position = new Vector3(-47.12f, 0.954f, 29.18f);
			Startimage.transform.eulerAngles = new Vector3(90.164f, -60.547f, 29.90999f);
			
			cam2.transform.position = new Vector3(-47.12f, 0.954f, 29.18f);
			cam2.transform.eulerAngles = new Vector3(90.164f, -60.547f, 29.90999f);
			cubetext.text="Hint:use reverse gear";
			StartCoroutine(waitfor1());
			Level17.SetActive(true);
		}
		else if(PlayerPrefs.GetInt("level")==18)
		{
			StartCoroutine(waitfor());
			// Same poses and hint as level 2; enables Level18.
			player1.transform.position = new Vector3(-45.88f, 0.89f, 29.22f);
			player1.transform.eulerAngles = new Vector3(0f, -1.822f, 0f);
			player2.transform.position = new Vector3(-47.13f, 0.938f, 29.31f);
			player2.transform.eulerAngles = new Vector3(0f, 0f, 0f);
			player3.transform.position = new Vector3(-47.13f, 0.938f, 29.31f);
			player3.transform.eulerAngles = new Vector3(0f, 0f, 0f);
			
			Startimage.transform.position = new Vector3(-47.12f, 0.954f, 29.18f);
			Startimage.transform.eulerAngles = new Vector3(90.164f, -60.547f, 29.90999f);
			
			cam2.transform.position = new Vector3(-47.12f, 0.954f, 29.18f);
			cam2.transform.eulerAngles = new Vector3(90.164f, -60.547f, 29.90999f);
			cubetext.text="Hint:use reverse gear";
			StartCoroutine(waitfor1());
			Level18.SetActive(true);
		}
		else if(PlayerPrefs.GetInt("level")==19)
		{
			StartCoroutine(waitfor());
			// Here -272.574 plus 360 is 87.426 degrees, near the 90 of player2 and player3.
			player1.transform.position = new Vector3(68.29f, 9.06f, -77.68f);
			player1.transform.eulerAngles = new Vector3(0f, -272.574f, 0f);
			player2.transform.position = new Vector3(68.08f, 9.067f, -76.47f);
			player2.transform.eulerAngles = new Vector3(0f, 90f, 0f);
			player3.transform.position = new Vector3(68.08f, 9.067f, -76.47f);
			player3.transform.eulerAngles = new Vector3(0f, 90f, 0f);
			
			Startimage.transform.position = new Vector3(68.3f, 9.08f, -76.40604f);
			Startimage.transform.eulerAngles = new Vector3(90.16299f, 207.735f, 29.944f);
			
			cam2.transform.position = new Vector3(68.3f, 9.08f, -76.40604f);
			cam2.transform.eulerAngles = new Vector3(90.16299f, 207.735f, 29.944f);

			cubetext.text="Hint:park car at parking area";
			StartCoroutine(waitfor1());
			Level19.SetActive(true);
		}
		else if(PlayerPrefs.GetInt("level")==20)
		{
			StartCoroutine(waitfor());
			// This start height is about 33.8, the highest of all levels. Here -271.335 folds to
			// 88.665 degrees.
			player1.transform.position = new Vector3(33.46f, 33.801f, -55.23f);
			player1.transform.eulerAngles = new Vector3(0f, -271.335f, 0f);
			player2.transform.position = new Vector3(33.17f, 33.809f, -54.01f);
			player2.transform.eulerAngles = new Vector3(0f, 90f, 0f);
			player3.transform.position = new Vector3(33.17f, 33.809f, -54.01f);
			player3.transform.eulerAngles = new Vector3(0f, 90f, 0f);
			
			Startimage.transform.position = new Vector3(33.55f, 33.84f, -53.99f);
			Startimage.transform.eulerAngles = new Vector3(90.16299f, 208.476f, 29.944f);
			
			cam2.transform.position = new Vector3(33.55f, 33.84f, -53.99f);
			cam2.transform.eulerAngles = new Vector3(90.16299f, 208.476f, 29.944f);
			cubetext.text="Hint:Mantain balance";

			StartCoroutine(waitfor1());
			Level20.SetActive(true);
		}
		else if(PlayerPrefs.GetInt("level")==21)
		{
			StartCoroutine(waitfor());
			// All three vehicles share the same -90 yaw here rather than facing in near-opposite
			// directions.
			player1.transform.position = new Vector3(-43.47f, 0.92f, 43.15f);
			player1.transform.eulerAngles = new Vector3(0f, -90f, 0f);
			player2.transform.position = new Vector3(-43.42f, 0.94f, 41.93f);
			player2.transform.eulerAngles = new Vector3(0f, -90f, 0f);
			player3.transform.position = new Vector3(-43.42f, 0.94f, 41.93f);
			player3.transform.eulerAngles = new Vector3(0f, -90f, 0f);
			
			Startimage.transform.position = new Vector3(-43.43f, 0.95f, 41.9f);
			Startimage.transform.eulerAngles = new Vector3(90.16199f, 210.584f, 29.944f);
			
			cam2.transform.position = new Vector3(-43.43f, 0.95f, 41.9f);
			cam2.transform.eulerAngles = new Vector3(90.16199f, 210.584f, 29.944f);
			cubetext.text="Hint:control speed and steering";

			StartCoroutine(waitfor1());
			Level21.SetActive(true);
		}
		else if(PlayerPrefs.GetInt("level")==22)
		{
			StartCoroutine(waitfor());
			// Here -251.509 plus 360 is 108.491 degrees, close to the 111.81 given to player2 and
			// player3.
			player1.transform.position = new Vector3(-63.49f, 2.74f, 51.72f);
			player1.transform.eulerAngles = new Vector3(0f, -251.509f, 0f);
			player2.transform.position = new Vector3(-62.98f, 2.747f, 52.85f);
			player2.transform.eulerAngles = new Vector3(0f, 111.81f, 0f);
			player3.transform.position = new Vector3(-62.98f, 2.747f, 52.85f);
			player3.transform.eulerAngles = new Vector3(0f, 111.81f, 0f);
			
			Startimage.transform.position = new Vector3(-63.19f, 2.77f, 52.88f);
			Startimage.transform.eulerAngles = new Vector3(90.164f, 46.86099f, 29.95499f);
			
			cam2.transform.position = new Vector3(-63.19f, 2.77f, 52.88f);
			cam2.transform.eulerAngles = new Vector3(90.164f, 46.86099f, 29.95499f);
			
			cubetext.text="Hint:control steering...";
			StartCoroutine(waitfor1());
			Level22.SetActive(true);
		}
		 // This test starts a second if chain for levels 23 to 25, separate from the else-if chain
		 // above. Since the saved value can equal only one number, at most one branch across both
		 // chains still runs.
		 if(PlayerPrefs.GetInt("level")==23)
		{
			StartCoroutine(waitfor());
			// Here -358.856 folds to 1.144 degrees, near the 0 for the other vehicles.
			player1.transform.position = new Vector3(72.57f, 0.922f, -78.15f);
			player1.transform.eulerAngles = new Vector3(0f, -358.856f, 0f);
			player2.transform.position = new Vector3(71.33f, 0.944f, -78.2f);
			player2.transform.eulerAngles = new Vector3(0f, 0f, 0f);
			player3.transform.position = new Vector3(71.33f, 0.944f, -78.2f);
			player3.transform.eulerAngles = new Vector3(0f, 0f, 0f);
			
			Startimage.transform.position = new Vector3(71.33f, 0.954f, -78.12f);
			Startimage.transform.eulerAngles = new Vector3(90.16299f, 122.026f, 29.95099f);
			
			cam2.transform.position = new Vector3(71.33f, 0.954f, -78.12f);
			cam2.transform.eulerAngles = new Vector3(90.16299f, 122.026f, 29.95099f);
			
			cubetext.text="Hint:Mantain balance..";

			StartCoroutine(waitfor1());
			Level23.SetActive(true);
		}
		else if(PlayerPrefs.GetInt("level")==24)
		{
			StartCoroutine(waitfor());
			player1.transform.position = new Vector3(-0.49f, 3.859f, 47.12f);
			// Unlike most branches, the yaw is already positive: 268.58 is the same as -91.42,
			// close to the -90 of player2 and player3. Startimage and cam2 reuse level 5's pose.
			player1.transform.eulerAngles = new Vector3(0f, 268.58f, 0f);
			player2.transform.position = new Vector3(-0.51f, 3.874f, 45.83f);
			player2.transform.eulerAngles = new Vector3(0f, -90f, 0f);
			player3.transform.position = new Vector3(-0.51f, 3.874f, 45.83f);
			player3.transform.eulerAngles = new Vector3(0f, -90f, 0f);
			
			Startimage.transform.position = new Vector3(-0.343f, 3.899f, 45.873f);
			Startimage.transform.eulerAngles = new Vector3(90.164f, -149.548f, 29.907f);
			
			cam2.transform.position = new Vector3(-0.343f, 3.899f, 45.873f);
			cam2.transform.eulerAngles = new Vector3(90.164f, -149.548f, 29.907f);
			cubetext.text="Hint:park car at parking area";

			StartCoroutine(waitfor1());
			Level24.SetActive(true);
		}
		else if(PlayerPrefs.GetInt("level")==25)
		{
			StartCoroutine(waitfor());
			// Here 290.027 is the same as -69.973, close to the -67.364 for player2 and player3.
			// Startimage and cam2 reuse level 22's pose.
			player1.transform.position = new Vector3(-62.72f, 2.734f, 54.05f);
			player1.transform.eulerAngles = new Vector3(0f, 290.027f, 0f);
			player2.transform.position = new Vector3(-63.06f, 2.752f, 52.77f);
			player2.transform.eulerAngles = new Vector3(0f, -67.36401f, 0f);
			player3.transform.position = new Vector3(-63.06f, 2.752f, 52.77f);
			player3.transform.eulerAngles = new Vector3(0f, -67.36401f, 0f);
			
			Startimage.transform.position = new Vector3(-63.19f, 2.77f, 52.88f);
			Startimage.transform.eulerAngles = new Vector3(90.164f, 46.86099f, 29.95499f);
			
			cam2.transform.position = new Vector3(-63.19f, 2.77f, 52.88f);
			cam2.transform.eulerAngles = new Vector3(90.164f, 46.86099f, 29.95499f);
			
			cubetext.text="Hint:control steering and park";

			StartCoroutine(waitfor1());
			// This is the last level handled. A saved value of 26 or more falls through every test
			// and leaves the scene as built.
			Level25.SetActive(true);
		}
	}
}
