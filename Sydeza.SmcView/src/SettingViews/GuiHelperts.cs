namespace Sydeza.SmcView.SettingViews
{
    /// <summary>
    /// Empty class with no members; nothing in these setting views depends on it.
    /// </summary>
    class GuiHelperts
    {
    }
}
