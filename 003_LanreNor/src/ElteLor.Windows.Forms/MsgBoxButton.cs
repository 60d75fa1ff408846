namespace ElteLor.Windows.Forms
{
    public enum MsgBoxButton { OK, OKCancel, YesNo, YesNoCancel }
}
