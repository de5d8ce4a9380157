/// <summary>
/// A plain class with no members and no base, so no frame reaches it.
/// </summary>
public class WidgetGroupAnimation
{
}
