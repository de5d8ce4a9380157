/*
 * Declares the data exchanged with native code and the wrapper interface the C# side calls for
 * camera setup, start and stop, camera texture pointers, the projection matrix, pose updates and
 * template loading. PoseData and TempSize are filled through ref parameters.
 */
using System;
using UnityEngine;
using System.Runtime.InteropServices;

/// <summary>
/// Sequential layout with Pack 1 marshals the fields in declaration order with no padding between
/// them.
/// </summary>
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
public struct PoseData {
    //pose状态:0:lost||other status，1:Tracking
    [MarshalAs(UnmanagedType.ByValArray ,SizeConst=1)]
    public int status;     
    //位移，3*1向量
    [MarshalAs(UnmanagedType.ByValArray ,SizeConst=3)]  
    public float[] position; 
    //欧拉角,4*1 向量，angle，x，y，z
    [MarshalAs(UnmanagedType.ByValArray ,SizeConst=4)]  
    public float[] orientation; 
}

public struct TempSize {
    [MarshalAs(UnmanagedType.ByValArray ,SizeConst=1)]
    public float width;
    [MarshalAs(UnmanagedType.ByValArray ,SizeConst=1)]
	public float height;
}

internal struct ISARMacros
{
	/// <summary>
	/// "__Internal" is the DllImport name for functions linked into the app binary itself, as on
	/// iOS.
	/// </summary>
	public const string PLATFORM_DLL = "__Internal";
}

public interface IISARWrapper
{
    #region camera
    int ARCameraInitCamera(int camera);
    int ARCameraDeinitCamera();
    int ARCameraStart();
    int ARCameraStop();
    int ARCameraSetFlashTorchMode(int on);
    int ARCameraSetFocusMode(int focusMode);

	System.IntPtr ARCameraUpdateTexture();

	System.IntPtr ARCameraUpdateTexture_y();
	System.IntPtr ARCameraUpdateTexture_uv();
	float[] GetProjectionMatrixForAndroid(float nearClip, 
		float farClip,
		int screenOrientation);

    #endregion //camera  

    #region sdk tracking

   void ISARUpdateCameraPose(ref PoseData poseData);

    bool ISARLoadTempLate(string filePath);

    void ISARGetTempSize(ref TempSize tempSize);
	
	void StartAR();
	
	void StopAR();

	bool ISARIsRun();

    #endregion
}
