/*
 * Pairs a publish-sheet enum result with the form ID it concerns.
 */
using Security.Model.Enums;

namespace Security.Model.Entities.Custom;

public class ITPublishModel
{
    public SecurityEnums.ITPublishSheetEnum ResponseMessage { get; set; }
    public long FormID { get; set; }
}
