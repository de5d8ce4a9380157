public enum ISARLoopType{
	none = 0,
	loop = 1,
	pingPong = 2,
}

public enum ImageLoopType{
	ONCE = 0,
	LOOP = 1,
	PINGPONG = 2,
}

public enum Widget_Type{
/// <summary>
/// These numbers are explicit, so a new widget type must take an unused value rather than shift the
/// others.
/// </summary>
UNKNOW = 0,			//未知控件
IMAGE = 1,			//图片控件
GIFIMAGE = 2,		//GIF图片
VIDEO = 3,			//视频显示控件
MODEL = 4,			//模型
CUSTOM = 5,			//新文本控件
CUSTOM_SHAPE = 6,	// 图形控件
MUSIC = 7,			//音频
PICTURE = 8,		//图片相册
TEXTCONTROL = 9,	// 文本控件
SEQUENCE = 10,		// 序列帧
LIGHT = 11,	        // 光效
PARTICLE = 12,		// 粒子
REDPACKET = 13,		// 红包
ALPHA_VIDEO = 14,	// 透明视频
}

public enum AnimationDirection {
	NONE_DIRECTION = 0,      /// 无方向
	TOP_TO_BOTTOM = 1,       /// 从上到下
	BOTTOM_TO_UP = 2,        /// 从下到上
	LEFT_TO_RIGHT = 3,       /// 从左到右
	RIGHT_TO_LEFT =4,        /// 从右到左
	CLOCKWISE =5,             /// 顺时针(只跟旋转动画有关)
	ANTICLOCKWISE = 6,         /// 逆时针(只跟旋转动画有关)
	INSIDE_TO_OUTSIDE = 7,      /// 从里向外(只跟旋转以及缩放动画有关)
	OUTSIDE_TO_INSIDE = 8,      /// 从外向里(只跟旋转以及缩放动画有关)
}

public enum AnimationType : int 
{
	NONE = 0,  //不进行动画，直接出现
	POSITION = 1,  //平移动画
	SCALE = 2,	   //缩放动画
	ROTATE = 3,	   //旋转动画
	COLOR = 4,	   //颜色动画
	UV_ANIMATION_ERASE = 5,//UV擦除动画
	UV_ANIMATION_CUT = 6,  //UV剪切动画
	UV_OFFSET = 7,		   //UV偏移动画
	UV_SCALE = 8,			//UV缩放
	PATH = 9,				//路径动画
	SCALE_DISAPPEAR = 10,	//缩放消失
}

public enum ActionType
{
    /// <summary>
    /// NONE is -1 and the values jump from 24 to 27, so code must not assume the values run without
    /// gaps.
    /// </summary>
    NONE = -1, // 不带有动作
	CALL = 0,
	LINK = 1,
	GEO = 2,
	EXPAND = 3,
	VIDEO = 4,
	THREE_D = 5,
	MUSIC = 6,
	ALBUM = 7,
	APP_DOWNLOAD = 8,
	PICTURE = 9,
	TEXT = 10,
	TRIGGER = 11,
	GRAPH = 12,
	LINE = 13,
	VIDEO_EXT = 14,
	JUMP_PAGE = 15,
	REDPACKET = 16,
	TEXTURE_CHANGE = 17,
	PLAY_ANIMATION = 18,
    /// <summary>
    /// This value also means "no action", like NONE above, so both must be handled as an empty
    /// action.
    /// </summary>
    NOWDIGETS_ACTION = 19, // 不带有动作
	WATCH_COMPONENT = 20,
	LOOK_NEAR = 21,
	FORM_CONTENT = 22,
	WIDGET_CONTENT_ACTION = 23,
	SHARE_ACTION = 24,
	Custom_ACTION =27,
}

/// <summary>
/// Only the first eight values are set explicitly; the full-screen ones count on from 8, so
/// DoubleClick_FullScreen is 9 and Click_RaycastEvent is 15.
/// </summary>
internal enum TouchStatus
{
	none = 0,
	Click= 1,
	DoubleClick=2,
	LongClick = 3,
	LongClickHold=4,
	Drag = 5,
	Scale = 6,
	Rotate = 7,

	/// <summary>
	/// Each full-screen value is its gesture's value plus 7, so inserting an entry here would shift
	/// every value after it.
	/// </summary>
	Click_FullScreen=8,
	DoubleClick_FullScreen,
	LongClick_FullScreen,
	LongClickHold_FullScreen,
	Drag_FullScreen,
	Scale_FullScreen,
	Rotate_FullScreen,

	Click_RaycastEvent,
}

/// <summary>
/// These string constants are event names; senders and listeners must use the same text to meet.
/// </summary>
public static class EventType {
	public const string BeginGame = "beginGame";
	public const string EndGame = "endGame";
	public const string UpdateTime = "updateTime";
	public const string CollisonCircle = "collisonCircle";
	public const string PauseGame = "pauseGame";
	public const string BreakLastCount = "breakLastCount";
	public const string CicleState = "cicleState";
}

/// <summary>
/// 音频性质
/// </summary>
public enum MusicType {
	MUSICTYPE_NONE = 0,//没有音频

	MUSICTYPE_DEFAULT =1, //系统音频

	MUSICTYPE_CUSTOM =2 ,//用户音频
}

/// <summary>
/// 播放状态
/// </summary>
public enum MusicPlayStatus {
	NOT_READY = 0,
	READY = 1,
	PLAYING = 2,
	PAUSED = 3,
	STOP = 4,
}

/// <summary>
/// 目标追踪状态
/// </summary>
public enum TrackingStatus{
	LOST = 0, //未找到
	TRACKING = 1,//找到
}
