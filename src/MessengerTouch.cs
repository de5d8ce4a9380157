public delegate void CallbackTouchEvent();
/// <summary>
/// Here GameObject is a type parameter name, not the UnityEngine type, so any argument type may
/// fill it.
/// </summary>
public delegate void CallbackTouchEvent<GameObject>(GameObject arg1);
public delegate void CallbackTouchEvent<GameObject, U>(GameObject arg1, U arg2);
public delegate void CallbackTouchEvent<GameObject,U,V>(GameObject arg1, U arg2, V arg3);
