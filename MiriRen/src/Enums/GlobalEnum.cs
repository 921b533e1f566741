/*
 * Choice sets for backup item visibility and for how exports to Word are labelled.
 */
namespace MiriRen.Enums
{
    public enum BackupOption
    {
        Hide = 0,
        Delete = 1,
        Show = 2,
    }
    public enum Export2WordOption
    {
        TitleWithPagenum,//带标题带页数
        Pagenum,//只带页数
        NewLine,//只换行
        Custom//仅导出自定义文字
    }
}
