/*
 * Holds an integer ID with a text and value string pair.
 */
namespace Security.Model.Entities.Custom;

public class CLKP
{
    public int ID { get; set; }
    public string text { get; set; }
    public string value { get; set; }
}
