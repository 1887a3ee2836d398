/*
 * Flies its object across the view along one of eight straight paths, picked at random on start.
 * Start sets the local position, rotation and scale for the chosen path and stores its end point.
 * Each frame, Update moves the object toward that point at a fixed speed and sets the public flag
 * AcabouAnimacao once it arrives.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class RalnebexLogo : MonoBehaviour {

	/// <summary>
	/// Each numbered set holds a start point, Z rotation, scale and end point for one path. Every
	/// end point is its start with X and Y negated, so each path runs through the local origin at a
	/// constant Z of -6.
	/// </summary>
	private Vector3 PosicaoInicial1 = new Vector3(-3.65f, -6.25f, -6f);
	private Vector3 PosicaoRotate1 = new Vector3 (0f, 0f, 60f);
	private Vector3 PosicaoScale1 = new Vector3 (1f, 1f, 1f);
	private Vector3 PosicaoFinal1 = new Vector3(3.65f, 6.25f, -6f);

	private Vector3 PosicaoInicial2 = new Vector3(-4.5f, 0f, -6f);
	private Vector3 PosicaoRotate2 = new Vector3 (0f, 0f, 0f);
	private Vector3 PosicaoScale2 = new Vector3 (1f, 1f, 1f);
	private Vector3 PosicaoFinal2 = new Vector3(4.5f, 0f, -6f);

	private Vector3 PosicaoInicial3 = new Vector3(-3.65f, 6.25f, -6f);
	private Vector3 PosicaoRotate3 =  new Vector3 (0f, 0f, -60f);
	private Vector3 PosicaoScale3 = new Vector3 (1f, 1f, 1f);
	private Vector3 PosicaoFinal3 = new Vector3(3.65f, -6.25f, -6f);

	private Vector3 PosicaoInicial4 = new Vector3(0f, 6.35f, -6f);
	private Vector3 PosicaoRotate4 = new Vector3 (0f, 0f, -90f);
	private Vector3 PosicaoScale4 = new Vector3 (1f, 1f, 1f);
	private Vector3 PosicaoFinal4 = new Vector3(0f, -6.35f, -6f);

	/// <summary>
	/// Sets 5 to 8 run sets 1 to 4 in reverse with the same rotations. A negative X scale mirrors
	/// the object, and set 8 also flips Y.
	/// </summary>
	private Vector3 PosicaoInicial5 = new Vector3(3.65f, 6.25f, -6f);
	private Vector3 PosicaoRotate5 = new Vector3 (0f, 0f, 60f);
	private Vector3 PosicaoScale5 = new Vector3 (-1f, 1f, 1f);
	private Vector3 PosicaoFinal5 = new Vector3(-3.65f, -6.25f, -6f);

	private Vector3 PosicaoInicial6 = new Vector3(4.5f, 0f, -6f);
	private Vector3 PosicaoRotate6 = new Vector3 (0f, 0f, 0f);
	private Vector3 PosicaoScale6 = new Vector3 (-1f, 1f, 1f);
	private Vector3 PosicaoFinal6 = new Vector3(-4.5f, 0f, -6f);

	private Vector3 PosicaoInicial7 = new Vector3(3.65f, -6.25f, -6f);
	private Vector3 PosicaoRotate7 =  new Vector3 (0f, 0f, -60f);
	private Vector3 PosicaoScale7 = new Vector3 (-1f, 1f, 1f);
	private Vector3 PosicaoFinal7 = new Vector3(-3.65f, 6.25f, -6f);

	private Vector3 PosicaoInicial8 = new Vector3(0f, -6.35f, -6f);
	private Vector3 PosicaoRotate8 = new Vector3 (0f, 0f, -90f);
	private Vector3 PosicaoScale8 = new Vector3 (-1f, -1f, 1f);
	private Vector3 PosicaoFinal8 = new Vector3(0f, 6.35f, -6f);

	/// <summary>
	/// Copied from the chosen set in Start and read by Update every frame.
	/// </summary>
	private Vector3 PosicaoFinal;
	/// <summary>
	/// False from Start until the object reaches PosicaoFinal; nothing in this class sets it back
	/// afterwards.
	/// </summary>
	public bool AcabouAnimacao;
	public int RandomNumber;


	// Use this for initialization
	void Start () {
		AcabouAnimacao = false;
		// The int overload of Random.Range excludes its upper bound, so the result is 1 to 8 and
		// exactly one case below matches.
		RandomNumber = Random.Range (1, 9);
		switch (RandomNumber) {
		case 1:
			gameObject.GetComponent<Transform> ().localPosition = PosicaoInicial1;
			gameObject.GetComponent<Transform> ().localEulerAngles = PosicaoRotate1;
			gameObject.GetComponent<Transform> ().localScale = PosicaoScale1;
			PosicaoFinal = PosicaoFinal1;
			break;
		case 2:
			gameObject.GetComponent<Transform> ().localPosition = PosicaoInicial2;
			gameObject.GetComponent<Transform> ().localEulerAngles = PosicaoRotate2;
			gameObject.GetComponent<Transform> ().localScale = PosicaoScale2;
			PosicaoFinal = PosicaoFinal2;
			break;
		case 3:
			gameObject.GetComponent<Transform> ().localPosition = PosicaoInicial3;
			gameObject.GetComponent<Transform> ().localEulerAngles = PosicaoRotate3;
			gameObject.GetComponent<Transform> ().localScale = PosicaoScale3;
			PosicaoFinal = PosicaoFinal3;
			break;
		case 4:
			gameObject.GetComponent<Transform> ().localPosition = PosicaoInicial4;
			gameObject.GetComponent<Transform> ().localEulerAngles = PosicaoRotate4;
			gameObject.GetComponent<Transform> ().localScale = PosicaoScale4;
			PosicaoFinal = PosicaoFinal4;
			break;
		case 5:
			gameObject.GetComponent<Transform> ().localPosition = PosicaoInicial5;
			gameObject.GetComponent<Transform> ().localEulerAngles = PosicaoRotate5;
			gameObject.GetComponent<Transform> ().localScale = PosicaoScale5;
			PosicaoFinal = PosicaoFinal5;
			break;
		case 6:
			gameObject.GetComponent<Transform> ().localPosition = PosicaoInicial6;
			gameObject.GetComponent<Transform> ().localEulerAngles = PosicaoRotate6;
			gameObject.GetComponent<Transform> ().localScale = PosicaoScale6;
			PosicaoFinal = PosicaoFinal6;
			break;
		case 7:
			gameObject.GetComponent<Transform> ().localPosition = PosicaoInicial7;
			gameObject.GetComponent<Transform> ().localEulerAngles = PosicaoRotate7;
			gameObject.GetComponent<Transform> ().localScale = PosicaoScale7;
			PosicaoFinal = PosicaoFinal7;
			break;
		case 8:
			gameObject.GetComponent<Transform> ().localPosition = PosicaoInicial8;
			gameObject.GetComponent<Transform> ().localEulerAngles = PosicaoRotate8;
			gameObject.GetComponent<Transform> ().localScale = PosicaoScale8;
			PosicaoFinal = PosicaoFinal8;
			break;

		}

	}
	
	// Update is called once per frame
	void Update () {
		// Each step is at most Time.deltaTime * 5, which makes the speed 5 local units per second
		// at any frame rate. For example, path 2 covers 9 units in 1.8 s, and path 1 covers about
		// 14.5 units in about 2.9 s.
		gameObject.GetComponent<Transform> ().localPosition = Vector3.MoveTowards (gameObject.GetComponent<Transform> ().localPosition, PosicaoFinal, Time.deltaTime * 5f);
		// MoveTowards returns the target itself once it is within one step, so this becomes true
		// on the arriving frame and stays true after.
		if (gameObject.GetComponent<Transform> ().localPosition == PosicaoFinal) {
			AcabouAnimacao = true;
		}
	}
}
