namespace ElteLor.Windows.Forms
{
    public enum MsgBoxIcon { None, Question, Warning, Exclamation, Error }
}
