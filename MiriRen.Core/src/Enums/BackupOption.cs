/*
 * Lists three backup choices: Hide, Delete and Show, valued 0 to 2 by default.
 */
namespace MiriRen.Core.Enums
{
    public enum BackupOption
    {
        Hide,Delete,Show
    }
}
