/*
 * Status result with a short status ID and its English and Arabic text.
 */
namespace Security.Model.Entities.Custom;

public class ResultCheckPinCodeModel
{
    public short StatusID { get; set; }
    public string EnStatus { get; set; }
    public string ArStatus { get; set; }
}
