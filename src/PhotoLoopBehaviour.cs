/*
 * Cycles a renderer's main texture through a list of image identifiers, one frame per loopTime
 * seconds, once prepearPlay is set. Update starts the UpdateImageTexture coroutine whenever
 * isStart is false. Each run waits, advances imageIndex, shows one frame and, depending on the
 * loop type, clears isStart so the next Update starts another run. Frames load through
 * MyISARUnity, from the local cache or CDN first and the reserve server on retry, and each
 * replaced texture is destroyed unless it is widgetTexture.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PhotoLoopBehaviour : MonoBehaviour
{
    /// <summary>
    /// Image identifiers in "&lt;md5&gt;_&lt;extension&gt;" form, as MyISARUnity.ResourceURLLocal
    /// takes them. The array must be non-empty, since the index is taken modulo its length.
    /// </summary>
    public string[] mPhotoArray; //动画图片数组

    public ImageLoopType mImageLoopType = ImageLoopType.LOOP; //图片循环类型 
    public float loopTime = 1f; //图片循环间隔 单位（秒）  
    public int loopType; //图片循环类型 
    public bool prepearPlay = false;
    /// <summary>
    /// Shown at position 0 and never destroyed by this component.
    /// </summary>
    public Texture2D widgetTexture;//类播放管理使用的纹理 

    private Texture2D mTexture = null;
    private int imageIndex = 0; //当前图片索引
    private bool isStart = false; //是否开始加载下一帧
    private bool reverse = false; //是否逆向加载图片  

    void Start()
    {

    }

    void Update()
    {
        if (prepearPlay && !isStart)
        {
            isStart = true;
            StartCoroutine(UpdateImageTexture());
        }
    }

    IEnumerator UpdateImageTexture()
    {
        //每帧暂停时间
        yield return new WaitForSeconds(loopTime);

        imageIndex = reverse ? (imageIndex - 1) : (imageIndex + 1);
        // Maps the index into the array: with three images, imageIndex 4 shows image 1. Position 0
        // shows widgetTexture, and the first run starts at 1.
        int currentImageIndex = imageIndex % mPhotoArray.Length;

        if (currentImageIndex >= 0 && currentImageIndex < mPhotoArray.Length)
        {
            if (currentImageIndex == 0)
            {
                //没有资源情况下显示默认图片 防止出现第一张为卡顿
                gameObject.GetComponent<Renderer>().material.mainTexture = widgetTexture;
            }
            else
            {
                string imageURL = mPhotoArray[currentImageIndex];
                string resourcePath = MyISARUnity.ResourceURLLocal(imageURL);

                bool isBreak = false;
                // Makes at most two attempts. After a failure, the second uses the reserve-server
                // URL for the same identifier.
                for (int i = 0; i < 2; i++)
                {
                    WWW www = new WWW(resourcePath);
                    yield return www;

                    if (www.error == null && www.texture != null)
                    {
                        isBreak = true;

                        // Destroys the texture being replaced so loaded frames don't pile up.
                        // widgetTexture is spared because it is shared.
                        mTexture = gameObject.GetComponent<Renderer>().material.mainTexture as Texture2D;
                        if (mTexture != null && !mTexture.Equals(widgetTexture))
                        {
                            Destroy(mTexture);
                            mTexture = null;
                        }

                        gameObject.GetComponent<Renderer>().material.mainTexture = www.texture;

                        //清理缓存 避免占用内存
                        Resources.UnloadUnusedAssets();
                    }
                    else
                    {
                        Debuger.Log("loop image www error = " + www.error);
                        //备用线路
                        resourcePath = MyISARUnity.GetResourceURLWithMD5(imageURL, false);
                    }
                    www.Dispose();
                    www = null;

                    if (isBreak)
                    {
                        break;
                    }
                }
            }
        }
        //可严格设置不循环,需要外部代码处理
        if (mImageLoopType == ImageLoopType.ONCE)
        {
            // In ONCE mode, once imageIndex reaches the array length, isStart stays true and the
            // loop stops.
            if (imageIndex < mPhotoArray.Length)
            {
                isStart = false;
            }

        }
        else if (mImageLoopType == ImageLoopType.LOOP)
        {
            isStart = false;
        }
        else if (mImageLoopType == ImageLoopType.PINGPONG)
        {
            //正向或者反向
            if (imageIndex == 0 || imageIndex == mPhotoArray.Length - 1)
            {
                // With three images the index runs 1, 2, flips, 1, 0, flips, 1, so it stays within
                // 0 to 2.
                reverse = !reverse;
            }
            isStart = false;
        }
    }

    private void OnApplicationPause(bool pause)
    {
        if (prepearPlay && pause)
        {
        }
    }

    private void OnDestroy()
    {
        if (prepearPlay)
        {
            StopCoroutine("UpdateImageTexture");
        }

        // Destroys the current texture on teardown, except the shared widgetTexture.
        mTexture = gameObject.GetComponent<Renderer>().material.mainTexture as Texture2D;
        //排除掉类播放的外部纹理收否销毁 
        if (mTexture != null && !mTexture.Equals(widgetTexture))
        {
            Destroy(mTexture);
            mTexture = null;
        }
    }
}
