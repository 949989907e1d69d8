/*
 * Dialog answers numbered 0 to 3, in order Yes, No, Cancel, Retry.
 */
namespace VVSdirektUI
{
    public enum BDialogResult
    {
        Yes = 0,
        No = 1,
        Cancel = 2,
        Retry = 3
    }
}
