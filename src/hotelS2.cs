/*
 * Runs the same arrive-and-depart car scene as hotelS, with its own positions. move_car drives the
 * car in, stops its wheels and sound when it arrives, sets two label sprites from labels by
 * GameManager.Instance.xt, and slides bas1 in. move_btn sends bas2 at count 1 or drops the go
 * button at count 2. go_car starts move_car2, which scrolls the background the other way, drives
 * the car off and shows next, which loads LoadingScene with scene number 11.
 */
using UnityEngine;
using System.Collections;

public class hotelS2 : MonoBehaviour {
	/// <summary>
	/// Indexes 0 to 7 are read, so xt 4 needs at least eight sprites here.
	/// </summary>
	public Sprite[] labels;

	void Start () {
		Camera.main.aspect = 1.5f;
		GameManager.Instance.count = 0;
		StartCoroutine("move_car");
	}
	public void next()
	{
		GameObject.Find("click").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("next"), iTween.Hash("y", 445f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear));
		// Set before LoadScene so LoadingScene starts with 11 already in place.
		LoadingScene.SceneNumber=11; 
		UnityEngine.SceneManagement.SceneManager.LoadScene("LoadingScene");
	}
	IEnumerator move_car()
	{
		iTween.MoveTo (GameObject.Find ("car"), iTween.Hash ("x", -1.1, "y",-1.04f, "islocal", true, "time", 3f, "easetype", iTween.EaseType.linear));
		iTween.RotateBy(GameObject.Find("wheel1"), iTween.Hash("z", -45f,"speed", 200f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
		iTween.RotateBy(GameObject.Find("wheel2"), iTween.Hash("z", -45f,"speed", 200f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
		GameObject.Find("carS").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(3f);
		// The car targets x -1.1, so -1.4 leaves a 0.3 margin before the wheels and engine are
		// stopped.
		if (GameObject.Find("car").transform.position.x > -1.4f){
			iTween.Stop(GameObject.Find("wheel1"));
			iTween.Stop(GameObject.Find("wheel2"));
			GameObject.Find("carS").GetComponent<AudioSource>().Stop();
			GameObject.Find("putCl").GetComponent<AudioSource>().Play();
		}
		// Each xt pairs two sprites for label1 and label2: 1 gives 0 and 2, 2 gives 1 and 3, 3
		// gives 4 and 6, 4 gives 5 and 7. bas1 moves for every one of these values, and for any
		// other value nothing changes.
		if(GameManager.Instance.xt==1){
			GameObject.Find("label1").GetComponent<SpriteRenderer>().sprite = labels[0];
			GameObject.Find("label2").GetComponent<SpriteRenderer>().sprite = labels[2];
			iTween.MoveTo (GameObject.Find ("bas1"), iTween.Hash ("x", 3.7, "y", -2.22f, "islocal", true, "time", 3f, "easetype", iTween.EaseType.linear));
		}else if(GameManager.Instance.xt==2){
			GameObject.Find("label1").GetComponent<SpriteRenderer>().sprite = labels[1];
			GameObject.Find("label2").GetComponent<SpriteRenderer>().sprite = labels[3];
			iTween.MoveTo (GameObject.Find ("bas1"), iTween.Hash ("x", 3.7, "y", -2.22f, "islocal", true, "time", 3f, "easetype", iTween.EaseType.linear));
		}else if(GameManager.Instance.xt==3){
			GameObject.Find("label1").GetComponent<SpriteRenderer>().sprite = labels[4];
			GameObject.Find("label2").GetComponent<SpriteRenderer>().sprite = labels[6];
			iTween.MoveTo (GameObject.Find ("bas1"), iTween.Hash ("x", 3.7, "y", -2.22f, "islocal", true, "time", 3f, "easetype", iTween.EaseType.linear));
		}else if(GameManager.Instance.xt==4){
			GameObject.Find("label1").GetComponent<SpriteRenderer>().sprite = labels[5];
			GameObject.Find("label2").GetComponent<SpriteRenderer>().sprite = labels[7];
			iTween.MoveTo (GameObject.Find ("bas1"), iTween.Hash ("x", 3.7, "y", -2.22f, "islocal", true, "time", 3f, "easetype", iTween.EaseType.linear));
		}
	}
	IEnumerator move_btn()
	{
		yield return new WaitForSeconds(1f);
		// Unlike hotelS, the basket sent at count 1 is always bas2, whatever xt is.
		if(GameManager.Instance.count==1){
			iTween.MoveTo (GameObject.Find ("bas2"), iTween.Hash ("x", 3.7, "y", -2.22f, "islocal", true, "time", 3f, "easetype", iTween.EaseType.linear));
		}else if(GameManager.Instance.count==2){
			iTween.MoveTo (GameObject.Find("go"), iTween.Hash ("y", 44f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.easeOutBounce));
		}
	}
	public void go_car(){
		iTween.MoveTo (GameObject.Find("go"), iTween.Hash ("y", 445f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear));
		StartCoroutine("move_car2");
	}
	IEnumerator move_car2()
	{
		iTween.MoveTo (GameObject.Find("bg"), iTween.Hash ("x", 4.4, "y",0f, "islocal", true, "time", 2f, "easetype", iTween.EaseType.linear));
		iTween.RotateBy(GameObject.Find("wheel1"),iTween.Hash("z", -45f,"speed", 200f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
		iTween.RotateBy(GameObject.Find("wheel2"), iTween.Hash("z", -45f,"speed", 200f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
		GameObject.Find("carS").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(2f);
		// The background ends at x 4.4, which passes this 4.2 check after the 2-second wait.
		if(GameObject.Find("bg").transform.position.x>4.2f){
			iTween.MoveTo (GameObject.Find("car"), iTween.Hash("x", -12.97, "y",-1.06f, "islocal", true, "time", 3f, "easetype", iTween.EaseType.linear));
			// The next button shows and the engine stops 2 seconds into the car's 3-second drive
			// off.
			yield return new WaitForSeconds(2f);
			iTween.MoveTo (GameObject.Find("next"), iTween.Hash ("y", 44f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.easeOutBounce));
			GameObject.Find("carS").GetComponent<AudioSource>().Stop();
		}
	}

	void Update () {
	
	}
}
