/*
 * Declares a global EventHandler delegate that takes one object value and returns nothing.
 */
using System;

public delegate void EventHandler(object val);
