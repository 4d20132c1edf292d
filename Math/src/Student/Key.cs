namespace Math.Student
{
    /// <summary>
    /// Key codes raised by CustomKeyboard.KeyPressed.
    /// </summary>
    public enum Key
    {
        Close = CustomKeyboard.KEY_HIDE,
        Submit = CustomKeyboard.KEY_ENTER
    }
}
