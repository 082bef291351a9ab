using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// 异步加载图片
/// </summary>
public class AsyncLoadImageSingleton : MonoBehaviour
{
	private static AsyncLoadImageSingleton _instance;
	public static AsyncLoadImageSingleton GetInstance()
	{
		return Instance;
	}

	public static AsyncLoadImageSingleton Instance
	{
		get {
			// Created on first access, on a new GameObject that survives scene loads, so
			// coroutines started by the load methods keep their host when scenes change.
			if(_instance == null)
			{
				GameObject go = new GameObject("AsyncLoadImageSingleton");
				_instance = go.AddComponent<AsyncLoadImageSingleton>();
				DontDestroyOnLoad(go);
				_instance.Init();
			}
			return _instance;
		}
	}

	public void Init()
	{

	}

	/// <summary>
	/// 异步加载Image
	/// </summary>
	/// <param name="spriteImage"></param>
	/// <param name="_fullPath"></param>
	public void LoadImage(Image spriteImage, string _fullPath)
	{
		if (spriteImage == null)
		{
			return;
		}

		String tempFile = "file://" + _fullPath;

		StartCoroutine(LoadSprite(spriteImage, tempFile));

	}

	public void LoadRawImage(RawImage rawImage, string _fullPath,bool isWeb = false)
    {
		if(rawImage == null)
        {
			return;
        }
		string tempFile = "file://" + _fullPath;
		// With isWeb the path is passed unchanged, so it must already be a complete URL.
		if (isWeb)
        {
			tempFile = _fullPath;
		}

		StartCoroutine(LoadRawSprite(rawImage, tempFile));

	}

	public void LoadRawImage(RawImage rawImage, string _fullPath, float maxWidth, float maxheigh)
    {
		if (rawImage == null)
		{
			return;
		}
		// Unlike the isWeb overload, this one always treats the path as a local file.
		string tempFile = "file://" + _fullPath;
		
		StartCoroutine(LoadRawSprite(rawImage, tempFile, maxWidth, maxheigh));
	}

	#region
	/// <summary>
	/// //加载图片到Image
	/// </summary>
	/// <param name="spriteImage"></param>
	/// <param name="texture2D"></param>
	public void LoadImage(Image spriteImage, Texture2D texture2D)
    {
		if (spriteImage == null)
		{
			return;
		}
		if (texture2D == null)
		{
			return;
		}

		// The sprite spans the whole texture, with its pivot at the centre.
		Sprite tempSprite = Sprite.Create(texture2D, new Rect(0, 0, texture2D.width, texture2D.height), new Vector2(0.5f, 0.5f));

		if (tempSprite != null && spriteImage != null)
		{
			spriteImage.sprite = tempSprite;
		}
	}


	/// <summary>
	/// 加载图片到RawImage
	/// </summary>
	/// <param name="spriteImage"></param>
	/// <param name="texture2D"></param>
	public void LoadRawImage(RawImage spriteImage, Texture2D texture2D)
    {
		if (spriteImage == null)
		{
			return;
		}
		if (texture2D == null)
		{
			return;
		}
		spriteImage.texture = texture2D;
	}

	public void LoadRawImage(RawImage spriteImage, Texture2D texture2D,float maxWidth,float maxHeight)
	{
		if (spriteImage == null)
		{
			return;
		}
		if (texture2D == null)
		{
			return;
		}

		// Fits the texture inside the box. If the image is relatively wider than the box, the
		// width is pinned to maxWidth and the height is scaled; otherwise the height is pinned.
		// E.g. with a 200x100 box (ratio 2) and a 400x100 texture (ratio 4), the width is 200 and
		// the height is 100*200/400 = 50.
		float aspectRatio = maxWidth / maxHeight;
        float imageAspectRatio = (float)texture2D.width / texture2D.height;
        var tempTransform = spriteImage.gameObject.GetComponent<RectTransform>();
		if (imageAspectRatio > aspectRatio)
        {
			//临界为w
			tempTransform.sizeDelta = new Vector2(maxWidth, texture2D.height * maxWidth / texture2D.width);

		}
        else
        {
			// E.g. with a 200x100 box and a 100x100 texture (ratio 1), the height is pinned to 100
			// and the width is 100*100/100 = 100.
			tempTransform.sizeDelta = new Vector2(texture2D.width * maxHeight / texture2D.height, maxHeight);
		}
		spriteImage.texture = texture2D;
	}

	/// <summary>
	/// 加载材质纹理
	/// </summary>
	/// <param name="mat"></param>
	/// <param name="_fullPath"></param>
	public void LoadMatTexture(Material mat,string _fullPath)
	{
		if(mat == null)
		{
			return;
		}
		String tempFile = "file://" + _fullPath;
		StartCoroutine(LoadTexture(mat, tempFile));
	}

	#endregion

	IEnumerator LoadSprite(Image spriteImage, string path)
	{
		var www = new WWW(path);
		// Yielding the WWW suspends the coroutine until the request finishes. On an error the
		// target is left unchanged.
		yield return www;
		if (www != null && string.IsNullOrEmpty(www.error))
		{

			Texture2D tempIcon = www.texture;
			Sprite tempSprite = Sprite.Create(tempIcon, new Rect(0, 0, tempIcon.width, tempIcon.height), new Vector2(0.5f, 0.5f));

			// The target is checked again because a Unity object destroyed during the download
			// compares equal to null.
			if (tempSprite != null && spriteImage != null)
			{
				spriteImage.sprite = tempSprite;
			}
		}
	}

	IEnumerator LoadRawSprite(RawImage spriteImage, string path)
	{
		var www = new WWW(path);
		yield return www;
		if (www != null && string.IsNullOrEmpty(www.error) && spriteImage != null)
		{
			spriteImage.texture = www.texture;
		}
	}

	IEnumerator LoadRawSprite(RawImage spriteImage, string path,float maxWidth,float maxHeight)
	{
		var www = new WWW(path);
		yield return www;
		if (www != null && string.IsNullOrEmpty(www.error) && spriteImage != null)
		{
			// Uses the same fit-inside-the-box sizing as the Texture2D overload, applied to the
			// downloaded texture.
			float aspectRatio = maxWidth / maxHeight;
			float imageAspectRatio = (float)www.texture.width/ www.texture.height;
			var tempTransform = spriteImage.gameObject.GetComponent<RectTransform>();
			if (imageAspectRatio > aspectRatio)
			{
				//临界为w
				tempTransform.sizeDelta = new Vector2(maxWidth,  www.texture.height* maxWidth/www.texture.width);

			}
			else
			{
				tempTransform.sizeDelta = new Vector2(www.texture.width* maxHeight / www.texture.height, maxHeight);
			}

			spriteImage.texture = www.texture;
		}
	}

	IEnumerator LoadTexture(Material mat, string path)
	{
		var www = new WWW(path);
		yield return www;
		// The material is checked after the wait for the same reason as the UI targets.
		if (www != null && string.IsNullOrEmpty(www.error) && mat != null)
		{
			mat.mainTexture = www.texture;
		}
	}



}
