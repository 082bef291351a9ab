/*
 * Lazily instantiates a persistent loading-screen prefab and uses it to load scenes
 * asynchronously, by build index or by name. Init hides the canvas and sets up paused DOTween
 * tweens that swing the circle's fill back and forth, flipping its direction and colour at each
 * step. Each load shows the canvas and unloads unused assets. A coroutine then waits for the load
 * and hides the canvas again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using DG.Tweening;
public class AsyncSceneSingleton : MonoBehaviour
{
	public bool isbool;
	private static AsyncSceneSingleton _instance;

	public Canvas canvas;
	public Image circleOutline;
	private AsyncOperation async;
	private int _nowprocess; //进度
	public Dictionary<string,object> dicdata;
	private void Init()
	{
		canvas.enabled = false;
		
		circleOutline.DOColor(RandomColor(), 1f)
			.SetEase(Ease.Linear)
			.Pause();//初始化

		// Fill goes from its current amount to 0 over 1.5 s and back, looping forever (-1). At
		// each step end, the fill direction flips and a new 1 s tween moves to a random colour.
		circleOutline.DOFillAmount(0, 1.5f)
			 .SetEase(Ease.Linear)
			 .SetLoops(-1, LoopType.Yoyo)
			 .OnStepComplete(() =>
			 {
				 //一圈动画完成
				 circleOutline.fillClockwise = !circleOutline.fillClockwise;
				 circleOutline.DOColor(RandomColor(), 1f).SetEase(Ease.Linear);
			 })
			 .Pause();
	}
	public static AsyncSceneSingleton GetInstance()
	{

		return Instance;
	}

	public static AsyncSceneSingleton Instance
	{
		get
		{
			if (_instance == null)
			{

				// The Resources prefab must carry this component and have canvas and circleOutline
				// assigned, because Init uses them immediately.
				Object o = Resources.Load("Prefab/Comm/AsyncSceneMgr", typeof(GameObject));
				GameObject obj_mgr = Instantiate(o) as GameObject;
				obj_mgr.name = "AsyncSceneSingleton";
				_instance = obj_mgr.GetComponent<AsyncSceneSingleton>();
				DontDestroyOnLoad(obj_mgr);

				_instance.Init();
			}
			return _instance;
		}
	}


	public void LoadPreScene()
	{
		int nowid = SceneManager.GetActiveScene().buildIndex;
		int jumpid = nowid - 1;
		LoaderScene(jumpid);
	}

	public void LoadNextScene()
	{
		int nowid = SceneManager.GetActiveScene().buildIndex;
		int jumpid = nowid + 1;
		LoaderScene(jumpid);

	}

	void LoaderScene(int id)
	{
		canvas.enabled = true;
		Resources.UnloadUnusedAssets();
		StartCoroutine(loadScene(id));
	}

	public void LoaderScene(string name)
    {
		canvas.enabled = true;
		// Only the name-based load resumes the paused spinner tweens. PlayAll plays every DOTween
		// tween, not just these.
		DOTween.PlayAll();
		Resources.UnloadUnusedAssets();
		StartCoroutine(loadScene(name));
	}

	Color RandomColor()
    {
		return new Color(Random.Range(0f, 1f), Random.Range(0f, 1f), Random.Range(0f, 1f), 1);
	}


	IEnumerator loadScene(int id)
	{
		async = SceneManager.LoadSceneAsync(id);
		// With activation allowed, the yield below completes once the new scene has loaded and
		// become active.
		async.allowSceneActivation = true;
		yield return async;
		ResetData();
	}

	IEnumerator loadScene(string name)
       {
		async = SceneManager.LoadSceneAsync(name);
		async.allowSceneActivation = true;
		yield return async;
		ResetData();
	}

	void ResetData()
	{
		// The tweens are not paused here, so once started they keep animating while the canvas is
		// hidden.
		async = null;
		canvas.enabled = false;
	}



}
