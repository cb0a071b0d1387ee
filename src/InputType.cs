/// <summary>
/// Chooses where control input comes from: keyboard or mobile.
/// </summary>
public enum InputType
{
    Keyboard,
    Mobile
}
