namespace ElteLor.Windows.Forms.Misc
{
}
