namespace Dialogs
{
    /// <summary>
    /// Which kind of forms DialogHelper shows: the Telerik forms (the default) or plain Windows Forms
    /// message boxes and dialogs.
    /// </summary>
    public enum DialogFormsStyle
    {
        Telerik,
        WinForms
    }
}
