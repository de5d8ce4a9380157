/// <summary>
/// 运动枚举
/// </summary>
public enum ARPlayMode
{
	/// <summary>
	/// 普通模式
	/// </summary>
	MODE_COMMON = 0,
	/// <summary>
	/// 缓存模式
	/// </summary>
	MODE_CACHE = 1,
	/// <summary>
	/// 依赖模式
	/// </summary>
	MODE_DEPEND_ON = 2,
}

/// <summary>
/// AR主题的模式
/// </summary>
public enum ThemeARModel{
	/// <summary>
	/// 从搜索页面进入的模式
	/// </summary>
	AR_MODE_FROM_SEARCH = 0,
	/// <summary>
	/// 从其他地方进入的模式
	/// </summary>
	AR_MODE_FROM_OTHER = 1,
}

/// <summary>
/// AR主题的使用模式
/// </summary>
public enum ThemeMode{
	AR_MODE = 0,
	UnAR_MODE = 1,
}

/// <summary>
/// ar主题的状态
/// </summary>
public enum ARThemeStatus
{
	/// <summary>
	/// The camera state is -1, below the uninitialised 0, so the values cannot be used as array
	/// indexes starting at zero.
	/// </summary>
	STATUS_CAMERA = -1,  //无主题，相机
	STATUS_UNINIT = 0,	 //未初始化
	STATUS_SEARCH = 1, 	 //搜索中
	STATUS_INIT = 2,	 //搜索到，初始化
	STATUS_WAITTING_INFOMATION = 3, //等待资源中
	STATUS_LOAD_INFOMATION = 4, //资源加载中
	STATUS_LOAD_FINISHED = 5, //资源加载完成
}

/// <summary>
/// 触摸模式
/// </summary>
public enum TouchModel
{
	/// <summary>
	/// The values 0 to 2 are fixed, so a new touch mode must be added at the end to keep existing
	/// stored values.
	/// </summary>
	MODE_NEED_LONGCLICK = 0,
	MODE_NOTNEED_LONGCLICK = 1,
	MODE_NOTNEED_LONGCLICK_AND_SURPPORT_PAGING = 2,
}

public enum DistanceUnit
{
	Pixels,
	Inches,
	Centimeters,
}

public enum TouchType{
	Model =0,
	Theme =1,
}
