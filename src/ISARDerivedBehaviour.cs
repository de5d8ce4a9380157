using UnityEngine;

/// <summary>
/// The one scene behaviour that the static helpers reach through Instance.
/// </summary>
public class ISARDerivedBehaviour : MonoBehaviour
{
	public static ISARDerivedBehaviour Instance;

	/// <summary>
	/// The name of the recognised target, kept in MyISARUnity.targetName, which picks the folder
	/// of the per-target cache and of the resource paths.
	/// </summary>
	public string CurrentTargteName
	{
		get { return MyISARUnity.targetName; }
		set { MyISARUnity.targetName = value; }
	}

	void Awake()
	{
		Instance = this;
	}
}
