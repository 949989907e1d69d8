/*
 * Dialog answers numbered 0 to 4, in order Yes, No, Cancel, Retry, and None while no button was
 * clicked.
 */
namespace VVSdirektUI
{
    public enum BDialogResult
    {
        Yes = 0,
        No = 1,
        Cancel = 2,
        Retry = 3,
        None = 4
    }
}
