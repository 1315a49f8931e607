/// <summary>
/// Throttle input held by MobileControls; nothing reads it yet.
/// </summary>
public class InputController
{
}
