/*
 * Holds the AR player's shared static state and maps resource identifiers to cached local files or
 * download URLs. Resources are named either by an identifier of the form "<md5>_<extension>" or by
 * a full URL whose MD5 hash becomes the cache file name. Lookups build a path under saveDataPath,
 * check whether the file exists, and fall back to a CDN or reserve-server URL built from the same
 * name and the current arImageSize. GetResourceLocalPath, ResourcePathWithMD5 and
 * GetResourceURLWithMD5 share one naming scheme, so changing one layout means changing the others.
 * setAudioSource must run before any sound call, and Android Java audio objects stay in
 * javaObjectList until removed.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Security.Cryptography;
using UnityEngine;

public static class MyISARUnity
{
    /// <summary>
    /// Base of the reserve server. GetResourceURLWithMD5 builds non-CDN URLs under it, and
    /// GetResourceSavePath treats any URL starting with it as non-CDN.
    /// </summary>
    public static string reserveResourcesServerURL /*备用资源服务器*/ = "https://reserve-server.example";//备用服务器

    public static string preferredResourcesServerURL /*首选资源服务器*/ = "https://preferred-server.example";//首选服务器

    /// <summary>
    /// GetResourceURLWithMD5 replaces its MD5, FORMAT and SIZE markers for png and jpg, with SIZE
    /// taken from arImageSize.
    /// </summary>
    public static string cdn_pic //图片cdn需要传参转换图片尺寸
        = "https://cdn-files.example/MD5.FORMAT?x-oss-process=image/resize,w_SIZE,limit_1,format,png";
    /// <summary>
    /// Used instead of cdn_pic when arImageSize is "full", so no resize width is inserted.
    /// </summary>
    public static string cdn_pic_full //图片cdn直接取原图尺寸
        = "https://cdn-files.example/MD5.FORMAT?x-oss-process=image/format,png";
    /// <summary>
    /// Template for every non-image extension. Only MD5 and FORMAT are replaced, and with no
    /// extension the ".FORMAT" part is dropped.
    /// </summary>
    public static string cdn_resource  //非图片资源cdn
        = "https://cdn-files.example/MD5.FORMAT";

    public static ARPlayMode arplayMode = ARPlayMode.MODE_COMMON; // AR播放模式
    public static string UDID; //设备唯一标识
    public static int androidSystemVersion; // Android系统版本
    public static ThemeMode themeMode = ThemeMode.AR_MODE; // 主题播放模式
    public static float globalTimeLine = -1; // 全局时间轴
    public static ARThemeStatus arStatus = ARThemeStatus.STATUS_UNINIT; //AR主题播放状态
    public static Vector2 arThemeSize; // AR主题原始资源尺寸
    /// <summary>
    /// Names the per-target subfolder in ResourcesSaveFolderPath and the animation information
    /// cache file.
    /// </summary>
    public static string targetName; // 这一个广告目标名称
    public static Vector2 themeImageSize; // 识别图像的尺寸
    public static string serverURL = null;//资源服务器线路
    public static int screenScale = 1;//屏幕适配缩放比例
    public static string musicGifFilePath = null; //音乐媒体图片动画路径
    public static string testModelPath = null; //标签测试页面进入AR资源包路径
    public static string currentThemeID = null; // 当前主题ID

    //********识图开关打开的时候改变这个值*******
    public static bool isStartRecord = false;//摄像头是否启动

    /*********      资源服务器线路     **********/
    public static string arImageSize = "240"; //记录AR信息图片资源尺寸(请求AR主题信息的时候决定使用线路)
    /*******        AR项目资源服务器线路       ********/

    public static TrackingStatus trackingStatus; //图片跟踪状态枚举，是否被识别
    public static string themeTitle = string.Empty;//主题标题
    public static Vector3 themeRotate = Vector3.zero;//主题Canvas旋转角度
    public static bool themeImageHidden = false;//主题宣传图是否隐藏

    /*Android打开存储权限以及请求相机权限并且后台下载资源之间互有影响*/
    public static bool bRequestPermissions = false;//是否已经请求系统权限

    /***********          Unity版本          *************/
    private static string unityVersion = "511"; //用URL形式表示只是为了对比方便
    /// <summary>
    /// Appended after "androidv" in asset bundle names and URLs, so "5" gives "-androidv5.unity3d".
    /// </summary>
    private static string selfServerUnityVersion = "5"; //自建服资源服务器的Unity版本
    public static string assetBundleURLKey = "unity3d_android_url"; //存储资源包的key
    public static string dynamicImageSizeString = null;//单个动画拍照指定的尺寸
    public static string dynamicGifSizeString = null;//动态录制的尺寸
    public static Vector3 picture_angle = Vector3.zero;//拍照的时候角度缩放一起变化
    /// <summary>
    /// Each entry is a dictionary keyed by URL. The lookup and removal methods below scan the list
    /// in order and act on the first dictionary holding the key.
    /// </summary>
    public static List<Dictionary<string, AndroidJavaObject>> javaObjectList = new List<Dictionary<string, AndroidJavaObject>>();//音频对象集合
    /// <summary>
    /// Root for the cache paths below, which live under its Resources subfolder unless
    /// mThemeResourcesFolder overrides the save folder.
    /// </summary>
    public static string saveDataPath = Application.persistentDataPath; // 资源下载地址
    public static bool fingerIsCanDrag = true;//手指单指创建视图后可以拖拽
    public static bool fingerIsCanScale = true;//手指两指操作创建的视图可以缩放
    public static bool fingerIsCanRotate = true;//手指两指操作创建的视图可以旋转

    //远程资源下载
    public static bool downloadResourcesError = false;//下载资源是否出错
    public static int androidDestoryType = 0; //如果是识图的时候自动销毁类型为1 ，其他时候0
    public static ISARVideoPlayer waitFullScreenVideo = null;//含有 pauseOthers属性的图片组件的真实图片或者视频
    public static bool isShowShadow = false;//是否显示阴影
    /// <summary>
    /// When non-null, ResourcesSaveFolderPath returns it unchanged, so identifier lookups read from
    /// it and no folder is created.
    /// </summary>
    public static string mThemeResourcesFolder = null; //资源包存放路径URL不为空的时候从此路径在加载资源
    public static bool isSupportPaging = true; //是否支持屏幕翻页
    public static bool isSupportRemindArrowOutsideCameraField = true; //是否支持离屏箭头提醒
    public static TouchModel touchModel = TouchModel.MODE_NEED_LONGCLICK;//默认需要长按操作Canvas 监听根节点的touch
    public static bool isSupportLoadingAnim = true;//是否支持加载动画

    /***************           声音设置     ***************/
    private static AudioSource audioSource;//声音播放组件
    private static AudioClip defaultAudioClip;//默认声音
    private static AudioClip RecognitionSuccessAudioClip;//识别成功声音提示
    public static bool bNeedLongClickControlTheme=true;//点击主体部分的时候操作整个合成主体以及响应操作需要长按
    public static bool bStartARFirstUpdateTrackStatus = false;//AR状态启动的时候是否第一次回调

    /***************           播放来源设置     ***************/
    public static ThemeARModel themeARModelFrom = ThemeARModel.AR_MODE_FROM_SEARCH;

    /// <summary>
    /// Takes the first clip as the default sound and the second as the recognition sound, so
    /// soundList needs at least two entries. It must run before any play or stop method, because
    /// they all use the stored audioSource.
    /// </summary>
    public static void setAudioSource(AudioSource _audioSource, List<AudioClip> soundList)
    {
        audioSource = _audioSource;

        defaultAudioClip = soundList[0];
        RecognitionSuccessAudioClip = soundList[1];
    }
    /// <summary>
    /// All sounds share one AudioSource, so default, recognition and custom sounds interrupt each
    /// other.
    /// </summary>
    public static void PlayDefaultSound()
    {
        audioSource.clip = defaultAudioClip;
        audioSource.Play();
    }

    public static void PlayRecognitionSound()
    {
        audioSource.clip = RecognitionSuccessAudioClip;
        audioSource.Play();
    }

    public static void PlayCustomAudio(AudioClip audioClip)
    {
        audioSource.clip = audioClip;
        audioSource.Play();
    }

    /// <summary>
    /// Clears the clip after stopping, so the next play call must assign its own.
    /// </summary>
    public static void StopCustomAudio()
    {
        audioSource.Stop();
        audioSource.clip = null;
    }
    /// <summary>
    /// Stores the name on ISARDerivedBehaviour.Instance, not in this class's targetName field.
    /// </summary>
    public static void SetTargetName(string name)
    {
        ISARDerivedBehaviour.Instance.CurrentTargteName = name;
    }

    /// <summary>
    /// Creates Resources/Information under saveDataPath if absent and returns it. The animation
    /// information cache files go here.
    /// </summary>
    public static string AnimationInformationFilePath()
    {

        string directoryPath = ResourcesFilePath();

        directoryPath += "/Information";

        if (!Directory.Exists(directoryPath))
            Directory.CreateDirectory(directoryPath);
        return directoryPath;
    }
    /// <summary>
    /// Folder for files named by "&lt;md5&gt;_&lt;extension&gt;" identifiers. With an extension it
    /// is Resources/&lt;targetName&gt;, otherwise Resources/noExtension, and either is created on
    /// demand.
    /// </summary>
    public static string ResourcesSaveFolderPath(string fileExtension)
    {
        if (mThemeResourcesFolder != null)
        {
            return mThemeResourcesFolder;
        }

        string directoryPath = null;

        if (fileExtension != null && fileExtension.Length > 0)
        {
            directoryPath = saveDataPath + "/Resources/" + targetName;

            if (!Directory.Exists(directoryPath))
                Directory.CreateDirectory(directoryPath);
        }
        else
        {
            directoryPath = saveDataPath + "/Resources/noExtension";

            if (!Directory.Exists(directoryPath))
                Directory.CreateDirectory(directoryPath);
        }
        return directoryPath;
    }

    /// <summary>
    /// Every branch yields saveDataPath + "/Resources", so the result matches the parameterless
    /// overload.
    /// </summary>
    public static string ResourcesFilePath(string fileExtension)
    {
        string directoryPath = null;
        if (fileExtension != null && fileExtension.Length > 0)
        {
            if (fileExtension.Equals("mp4"))
            {
                directoryPath = saveDataPath + "/Resources";
            }
            else
            {
                directoryPath = saveDataPath + "/Resources";
            }
        }
        else
        {
            directoryPath = saveDataPath + "/Resources";
        }
        if (!Directory.Exists(directoryPath))
            Directory.CreateDirectory(directoryPath);
        return directoryPath;
    }

    public static string ResourcesFilePath()
    {
        string directoryPath = saveDataPath + "/Resources";

        if (!Directory.Exists(directoryPath))
            Directory.CreateDirectory(directoryPath);
        return directoryPath;
    }

    /// <summary>
    /// Returns the last path segment up to its first '-', so ".../abc-240-androidv2.unity3d" gives
    /// "abc". A segment without '-' comes back whole, extension included.
    /// </summary>
    public static string ResourceNameInAssetBundleWithURL(string resourceURL)
    {
        string result = null;
        //MD5字段-240-androidv2.unity3d
        string[] resourceComponet = resourceURL.Split('/');
        string resourceName = resourceComponet[resourceComponet.Length - 1];

        string[] resourceNameComponet
             = resourceName.Split('-');

        if (resourceNameComponet.Length > 0)
        {
            result = resourceNameComponet[0];
        }
        else
            result = result.Substring(0, result.Length - 4);

        return result;
    }

    /// <summary>
    /// Uses the same split as ResourceNameInAssetBundleWithURL and puts "RESOURCE" in front, so
    /// ".../abc-240-androidv2.unity3d" gives "RESOURCEabc".
    /// </summary>
    public static string ThemeImageResourceNameInAssetBundleWithURL(string resourceURL)
    {
        string result = null;
        //resource-MD5字段-240-androidv2.unity3d
        string[] resourceComponet = resourceURL.Split('/');
        string resourceName = resourceComponet[resourceComponet.Length - 1];

        string[] resourceNameComponet
             = resourceName.Split('-');

        if (resourceNameComponet.Length > 0)
        {
            result = resourceNameComponet[0];
            result = "RESOURCE" + result;
        }
        else
            result = result.Substring(0, result.Length - 4);

        return result;
    }

    public static string ResourceIsRemoteOrLocalWithResourceURL(string resourceURL, string type)
    {
        string resourceLocalPath = ResourcesFilePath() + "/" + Md5Sum(resourceURL) + "." + type;

        if (File.Exists(resourceLocalPath))
        {
            if (!type.Equals("gif") && !type.Equals("mp3") && !type.Equals("wav") && !type.Equals("caf"))
                resourceLocalPath = "file://" + resourceLocalPath;
        }
        else
            resourceLocalPath = resourceURL;
        return resourceLocalPath;
    }

    public static string ResourceURLLocalOrRemote(string resourceURL)
    {

        string type = ISARGetpathExtension(resourceURL);
        return ResourceURLLocalOrRemote(resourceURL, type);
    }

    /// <summary>
    /// MD5字段，存在本地就去本地获取资源，否则似有资源服务器的Unity版本请求资源
    /// </summary>
    public static string ResourcePathWithMD5(string md5)
    {
        // Resolution order for "abc_png" with arImageSize "240": look for <folder>/abc_png.png,
        // then <folder>/abc_png-240.png, then fall back to the CDN URL. Only the text between the
        // first and second '_' counts as the extension.
        string[] md5Component = md5.Split('_');
        string extension = null;
        if (md5Component != null && md5Component.Length > 1)
            extension = md5Component[1];
        string resourcePath;

        // With no '_' there is no extension, and the file is looked up by the bare name in
        // Resources/noExtension.
        if (extension == null)
            resourcePath = ResourcesSaveFolderPath(null) + "/" + md5;
        else
        {
            string size = arImageSize;
            // Asset bundles are stored as unity3d with the self-server version as size, so
            // "abc_zip" first looks for abc_zip-androidv5.unity3d.
            if (extension.Equals("zip"))
            {
                extension = "unity3d";
                size = "androidv" + selfServerUnityVersion;
                resourcePath = ResourcesSaveFolderPath(extension) + "/" + md5 + "-" + size + "." + extension;
            }
            else
            {
                resourcePath = ResourcesSaveFolderPath(extension) + "/" + md5 + "." + extension;
            }

            // The second try uses reserve-server naming: images keep arImageSize and everything
            // else gets "full". For a zip the extension is already unity3d, so this looks for
            // abc_zip-full.unity3d.
            if (!File.Exists(resourcePath))
            {

                if (!extension.Equals("png") && !extension.Equals("jpg"))
                    size = "full";
                resourcePath = ResourcesSaveFolderPath(extension) + "/" + md5 + "-" + size + "." + extension;
            }
        }

        if (!File.Exists(resourcePath))
        {
            resourcePath = GetResourceURLWithMD5(md5);
        }
        else
            resourcePath = "file://" + resourcePath;
        return resourcePath;
    }

    /// <summary>
    /// Gives the same result as ResourcePathWithMD5, which may be a remote URL.
    /// </summary>
    public static string ResourceURLLocal(string md5)
    {
        return ResourcePathWithMD5(md5);
    }


    /// <summary>
    /// Picks the naming of the download source: a URL under reserveResourcesServerURL counts as
    /// non-CDN, and anything else as CDN. A null or empty url yields an empty string.
    /// </summary>
    public static string GetResourceSavePath(string md5, string url)
    {
        if (string.IsNullOrEmpty(url))
        {
            return string.Empty;
        }

        bool isCDN = true;
        if (url.StartsWith(reserveResourcesServerURL))
        {
            isCDN = false;
        }

        return GetResourceLocalPath(md5, isCDN);
    }

    /// <summary>
    /// Builds the path a download should be saved to, without checking the disk, matching the names
    /// ResourcePathWithMD5 searches. CDN files become &lt;md5&gt;.&lt;ext&gt; and reserve-server
    /// files &lt;md5&gt;-&lt;size&gt;.&lt;ext&gt;. Asset bundles become
    /// &lt;md5&gt;-androidv&lt;version&gt;.unity3d either way.
    /// </summary>
    public static string GetResourceLocalPath(string md5, bool isCDN)
    {
        string[] md5Component = md5.Split('_');
        string extension = null;
        if (md5Component != null && md5Component.Length > 1)
            extension = md5Component[1];
        string resourcePath;

        if (extension == null)
            resourcePath = ResourcesSaveFolderPath(null) + "/" + md5;
        else
        {
            string size = arImageSize;
            if (extension.Equals("zip"))
            {
                extension = "unity3d";
                size = "androidv" + selfServerUnityVersion;
                resourcePath = ResourcesSaveFolderPath(extension) + "/" + md5 + "-" + size + "." + extension;
            }
            else if (isCDN)
            {
                resourcePath = ResourcesSaveFolderPath(extension) + "/" + md5 + "." + extension;
            }
            else
            {
                if (!extension.Equals("png") && !extension.Equals("jpg"))
                    size = "full";
                resourcePath = ResourcesSaveFolderPath(extension) + "/" + md5 + "-" + size + "." + extension;
            }
        }

        return resourcePath;
    }

    public static string ResourceURLLocalOrRemote(string resourceURL, string type)
    {
        string resourceLocalPath = null;
        if (type == null)
        {
            resourceLocalPath = ResourcesFilePath(type) + "/" + Md5Sum(resourceURL);
        }
        else
        {
            resourceLocalPath = ResourcesFilePath(type) + "/" + Md5Sum(resourceURL) + "." + type;
        }

        if (!File.Exists(resourceLocalPath))
        {
            resourceLocalPath = resourceURL;
        }

        return resourceLocalPath;
    }

    /// <summary>
    /// 资源本地路径，没有就返回验证的URL（必须带有文件访问类型的URL）
    /// </summary>
    public static string ResourceURLLocalOrRemoteUnity(string resourceURL)
    {

        string type = ISARGetpathExtension(resourceURL);

        return ResourceURLLocalOrRemoteUnity(resourceURL, type);
    }

    public static string ResourceURLLocalOrRemoteUnity(string resourceURL, string type)
    {
        string resourceLocalPath = null;

        if (type == null)
        {
            resourceLocalPath = ResourcesFilePath() + "/" + Md5Sum(resourceURL);
        }
        else
        {
            resourceLocalPath = ResourcesFilePath() + "/" + Md5Sum(resourceURL) + "." + type;
        }


        if (!File.Exists(resourceLocalPath))
        {
            resourceLocalPath = resourceURL;
        }
        else
            resourceLocalPath = "file://" + resourceLocalPath;

        return resourceLocalPath;
    }

    /// <summary>
    /// 资源本地路径，没有就返回URL
    /// </summary>
    public static string ResourceURLLocalOrRemoteNoPathExtension(string resourceURL)
    {
        // The cache name is the URL's MD5 hash with no extension, 32 hex characters directly in
        // Resources.
        string resourceLocalPath = ResourcesFilePath() + "/" + Md5Sum(resourceURL);
        if (!File.Exists(resourceLocalPath))
        {
            resourceLocalPath = resourceURL;
        }

        return resourceLocalPath;
    }

    /// <summary>
    /// 资源本地路径
    /// </summary>
    public static string ResourceLocalPathWithURL(string resourceURL)
    {
        string type = ISARGetpathExtension(resourceURL);
        return ResourceLocalPathWithURL(resourceURL, type);
    }

    /// <summary>
    /// Returns the path whether or not the file exists, so it can serve as the save target that the
    /// cache lookups above search.
    /// </summary>
    public static string ResourceLocalPathWithURL(string resourceURL, string type)
    {
        string resourceLocalPath = null;

        if (type == null)
        {
            resourceLocalPath = ResourcesFilePath(type) + "/" + Md5Sum(resourceURL);
        }
        else
        {
            resourceLocalPath = ResourcesFilePath(type) + "/" + Md5Sum(resourceURL) + "." + type;
        }

        return resourceLocalPath;
    }

    /// <summary>
    /// 资源本地路径(带file://前缀)
    /// </summary>
    public static string ResourceLocalPathWithURLUnity(string resourceURL)
    {
        string type = ISARGetpathExtension(resourceURL);
        return ResourceLocalPathWithURLUnity(resourceURL, type);
    }

    public static string ResourceLocalPathWithURLUnity(string resourceURL, string type)
    {
        string resourceLocalPath = null;

        if (type == null)
        {
            resourceLocalPath = "file://" + ResourcesFilePath() + "/" + Md5Sum(resourceURL);
        }
        else
        {
            resourceLocalPath = "file://" + ResourcesFilePath() + "/" + Md5Sum(resourceURL) + "." + type;
        }

        return resourceLocalPath;
    }

    /// <summary>
    /// 资源本地路径(没有文件后缀名的情况)
    /// </summary>
    public static string ResourceLocalPathWithURLNoPathExtension(string resourceURL)
    {
        string resourceLocalPath = ResourcesFilePath() + "/" + Md5Sum(resourceURL);

        return resourceLocalPath;
    }

    /// <summary>
    /// URL是否远程的
    /// </summary>
    public static bool URLIsRemote(string resourceURL)
    {
        // Matches the scheme anywhere in the string, not only at the start.
        bool result = false;

        if (resourceURL.Contains("http://") || resourceURL.Contains("https://"))
        {
            result = true;
        }

        return result;
    }

    public static string ReadAnimationInformationFromCache()
    {
        string jsonString = null;

        // Keeps one cache file per target, named after targetName. Only the first line is read, so
        // the JSON must be on a single line, as WriteLine below produces. A missing file or a read
        // error yields null.
        string resourceLocalPath = AnimationInformationFilePath() + "/" + targetName + ".txt";
        if (File.Exists(resourceLocalPath))
        {
            StreamReader sr = null;
            try
            {
                sr = new StreamReader(resourceLocalPath);
                jsonString = sr.ReadLine();
            }
            catch (Exception e)
            {
            }
            finally
            {
                if (sr != null)
                    sr.Close();
            }
        }

        return jsonString;
    }

    public static void WriteAnimationInformationToCache(string jsonString)
    {
        string resourceLocalPath = AnimationInformationFilePath() + "/" + targetName + ".txt";

        // The writer is opened outside the try, so an error creating the file reaches the caller.
        // An existing file is overwritten, not appended.
        StreamWriter sw = new StreamWriter(resourceLocalPath);
        try
        {
            sw.WriteLine(jsonString);
        }
        catch (Exception e)
        {
        }
        finally
        {
            // The nested finally closes the writer even if Flush throws.
            try
            {
                sw.Flush();
            }
            finally
            {
                sw.Close();
            }
        }

    }

    /// <summary>
    /// 拼接AR动画信息的URL(MD5字段)
    /// </summary>
    public static string GetResourceURLWithMD5(string md5)
    {
        return GetResourceURLWithMD5(md5, true);
    }

    /// <summary>
    /// Builds a download URL, shown here with arImageSize "240". On the CDN, "abc_jpg" gives
    /// .../abc_jpg.jpg?...w_240..., "abc_zip" gives .../abc_zip-androidv5.unity3d, and "abc" gives
    /// .../abc. Off the CDN the result is reserve + "/media01/" + md5 + "-" + a suffix, for example
    /// abc_png-240.png, abc_mp4-full.mp4, abc_zip-androidv5.unity3d, or abc-full with no extension.
    /// </summary>
    public static string GetResourceURLWithMD5(string md5, bool isCDN)
    {
        string[] md5Component = md5.Split('_');
        // md5 has the form "<md5>_<extension>", e.g. "abc_jpg"; with no underscore there is no
        // extension and the bare name is requested, as ResourcePathWithMD5 looks it up.
        string extension = md5Component.Length > 1 ? md5Component[1] : string.Empty;

        if (isCDN)
        {
            string cdn_url = string.Empty;
            if (extension.Equals("png") || extension.Equals("jpg"))
            {
                // arImageSize "full" selects the template without a resize step.
                if (arImageSize.Equals("full"))
                {
                    cdn_url = cdn_pic_full.Replace("MD5", md5);
                }
                else
                {

                    cdn_url = cdn_pic.Replace("MD5", md5);
                    cdn_url = cdn_url.Replace("SIZE", arImageSize);
                }
                cdn_url = cdn_url.Replace("FORMAT", extension);
            }
            else
            {
                cdn_url = cdn_resource;
                if (extension.Equals("zip"))
                {
                    extension = "unity3d";
                    md5 = md5 + "-androidv" + selfServerUnityVersion;
                    //特定情况统一
                    if (cdn_url.Contains("media01"))
                    {
                        cdn_url = cdn_url.Replace("-full", string.Empty);
                    }
                }
                cdn_url = cdn_url.Replace("MD5", md5);
                // With no extension the dot is removed along with the marker, so no trailing '.'
                // is left.
                cdn_url = cdn_url.Replace(extension.Length > 0 ? "FORMAT" : ".FORMAT", extension);
            }
            return cdn_url;
        }
        else
        {
            StringBuilder stringBuilder = new StringBuilder();

            stringBuilder.Append(reserveResourcesServerURL);
            stringBuilder.Append("/media01/");
            stringBuilder.Append(md5);
            stringBuilder.Append("-");

            if (extension.Equals("zip"))
            {
                extension = "unity3d";
                stringBuilder.Append("androidv");
                stringBuilder.Append(selfServerUnityVersion);
            }
            else if (extension.Equals("png") || extension.Equals("jpg"))
            {
                stringBuilder.Append(arImageSize);
            }
            else
            {
                stringBuilder.Append("full");
            }

            if (extension.Length > 0)
                stringBuilder.Append(".");
            stringBuilder.Append(extension);

            return stringBuilder.ToString();
        }
    }

    /// <summary>
    /// Sets arImageSize, the image width used in CDN URLs and the size suffix in cached names. A
    /// null or empty value keeps the current one. Changing it changes which cached image files are
    /// found.
    /// </summary>
    public static void ResolvingThemeARImageSize(string imageSize)
    {
        if (!string.IsNullOrEmpty(imageSize))
        {
            arImageSize = imageSize;
        }
    }

    #region 辅助功能函数
    /// <summary>
    /// Hashes the string's Encoding.Default bytes and returns 32 lowercase hex characters, two per
    /// byte. This is the cache file name for URL-keyed resources.
    /// </summary>
    private static string Md5Sum(string input)
    {
        //获取对象
        MD5CryptoServiceProvider md5Provider = new MD5CryptoServiceProvider();
        byte[] inputBytes = Encoding.Default.GetBytes(input);
        //进行MD5计算
        byte[] hashBytes = md5Provider.ComputeHash(inputBytes);
        //进行MD5归零
        md5Provider.Clear();
        //格式为十六进制的字符串
        string hexString = string.Empty;//结果
        for (int i = 0; i < hashBytes.Length; i++)
        {
            hexString += hashBytes[i].ToString("x").PadLeft(2, '0');
        }

        return hexString;
    }

    public static string ISARGetpathExtension(string path)
    {
        string[] pathArr = path.Split('.');

        if (pathArr.Length > 0)
        {
            string extension = pathArr[pathArr.Length - 1];

            if (extension.Contains("format,png"))
            {
                return "png";
            }
            else if (extension.Contains("?"))
            {
                string[] pathtemp = extension.Split('?');

                if (pathtemp.Length > 0)
                {

                    extension = pathtemp[0];
                    if (extension.Length > 5 || extension.Contains("/") || extension.Contains("&"))
                    {
                        return null;
                    }
                    return extension;
                }
            }
            return extension;
        }
        return null;
    }

    /// <summary>
    /// A null texture writes nothing. Otherwise the texture is PNG-encoded, whatever extension path
    /// has.
    /// </summary>
    public static void WriteTextureToFile(Texture2D texture, string path)
    {
        if (texture == null)
        {
            return;
        }

        byte[] bytes = texture.EncodeToPNG();
        WriteDataToFile(path, bytes);
    }

    /// <summary>
    /// Null data writes nothing, and write exceptions are caught here, so callers get no sign of
    /// failure.
    /// </summary>
    public static void WriteDataToFile(string path, byte[] data)
    {
        if (data == null)
        {
            return;
        }

        try
        {
            System.IO.File.WriteAllBytes(path, data);
        }
        catch (System.Exception e)
        {
        }
    }
    #endregion

    #region javaObject管理
    public static void AddJavaObjectToList(Dictionary<string, AndroidJavaObject> dic)
    {
        javaObjectList.Add(dic);
    }

    /// <summary>
    /// Returns the object for urlKey from the first dictionary in list order that has it, or null.
    /// </summary>
    public static AndroidJavaObject GetObjectWithURL(string urlKey)
    {
        if (javaObjectList != null && javaObjectList.Count > 0)
            for (int i = 0; i < javaObjectList.Count; i++)
            {
                Dictionary<string, AndroidJavaObject> dic = javaObjectList[i];
                if (dic != null)
                {
                    List<string> keys = new List<string>(dic.Keys);
                    for (int j = 0; j < keys.Count; j++)
                    {
                        string key = keys[j];
                        if (key.Equals(urlKey))
                        {
                            return dic[urlKey];
                        }
                    }
                }
            }
        return null;
    }

    /// <summary>
    /// Clears and removes the whole first dictionary holding urlKey, with any other entries it has.
    /// Later dictionaries with the same key stay.
    /// </summary>
    public static void RemoveObjectWithURL(string urlKey)
    {
        if (javaObjectList != null && javaObjectList.Count > 0)
            for (int i = 0; i < javaObjectList.Count; i++)
            {
                Dictionary<string, AndroidJavaObject> dic = javaObjectList[i];
                if (dic != null)
                {
                    List<string> keys = new List<string>(dic.Keys);
                    for (int j = 0; j < keys.Count; j++)
                    {
                        string key = keys[j];
                        if (key.Equals(urlKey))
                        {
                            dic.Clear();
                            javaObjectList.Remove(dic);
                            return;
                        }
                    }
                }
            }
    }

    /// <summary>
    /// Calls the Java method DeinitMusic on every non-null object before emptying the list, so each
    /// stored audio object is deinitialised before its reference is dropped.
    /// </summary>
    public static void RemoveAllJavaObject()
    {
        if (javaObjectList != null && javaObjectList.Count > 0)
        {
            for (int i = 0; i < javaObjectList.Count; i++)
            {
                Dictionary<string, AndroidJavaObject> dic = javaObjectList[i];
                if (dic != null)
                {
                    List<string> keys = new List<string>(dic.Keys);
                    for (int j = 0; j < keys.Count; j++)
                    {
                        AndroidJavaObject ob = dic[keys[j]];
                        if (ob != null)
                        {
                            ob.Call("DeinitMusic");
                        }
                    }
                }
            }

            javaObjectList.Clear();
        }
    }
    #endregion
}
