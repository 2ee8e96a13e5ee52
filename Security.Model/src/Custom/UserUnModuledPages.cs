/*
 * Page row with ID, names, URL, key, process key and nullable active and static flags, carried
 * without any module fields.
 */
namespace Security.Model.Entities.Custom;

public class UserUnModuledPages
{
    public string PageName { get; set; }
    public long? PageId { get; set; }
    public string PageURL { get; set; }
    public string PageEnglishName { get; set; }
    public string PageKey { get; set; }
    public bool? PageIsActive { get; set; }
    public bool? PageIsStatic { get; set; }
    public string PageProcessKey { get; set; }

}
