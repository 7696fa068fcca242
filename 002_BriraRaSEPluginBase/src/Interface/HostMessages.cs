namespace BriraRa.SEPluginBase.Interface
{
    /// <summary>
    /// Messages the host sends to a plugin's ProcessMessage. Each code is that of the
    /// PluginMessages member whose handler it reaches; SendMessage and SlideActionFocus, which have
    /// none, take the next free code of their group.
    /// </summary>
    public enum HostMessages : int
    {
        Prepare = 0,
        Release = 1,
        Activate = 3,
        Deactivate = 4,
        Size = 5,
        LabelColor = 6,
        SendMessage = 7,

        CaseOpen = 0x0100,
        CaseClose = 0x0101,
        SlideOpen = 0x0200,
        SlideClose = 0x0201,
        Text = 0x0300,

        MouseMove = 0x0400,
        MouseDown = 0x0401,
        MouseUp = 0x0402,
        MouseWheel = 0x0403,
        MouseEnter = 0x0404,
        MouseLeave = 0x0405,
        PreviewMouseDown = 0x0406,

        CmdKey = 0x0500,
        KeyPress = 0x0501,
        KeyDown = 0x0502,
        KeyUp = 0x0503,

        SlideActionNavigating = 0x0600,
        SlideActionNavigate = 0x0601,
        SlideActionNavigationCanceled = 0x0602,
        SlideActionNavigated = 0x0603,
        SlideActionPause = 0x0609,
        SlideActionBegin = 0x0610,
        SlideActionMove = 0x0611,
        SlideActionFocus = 0x0612,

        LoadImagePart = 0x0700,
        SlideActionContext = 0x0702,

        OpenConnectedFile = 0x0800
    }
}
