/*
 * Pairs a triggering widget's ID with the group animations it drives on widgets.
 */
using System.Collections.Generic;
/// <summary>
/// 从类之间传值不能只返回动画显示视图，因为是否重置动画可以灵活配置
/// </summary>
public class TriggerAction
{
    public string triggerWidgetID; //触发场景物体元素ID 
    public List<WidgetGroupAnimation> widgetTriggerAnimations = new List<WidgetGroupAnimation>(); //视图元素和作用的真实物体集合
}
