/*
 * Lists the two kinds of styled dialog: normal and account-related.
 */
namespace Galaxie.Core.Constant.UI
{
    public enum StyledDialogType
    {
        Normal,
        AccountRelated
    }
}
