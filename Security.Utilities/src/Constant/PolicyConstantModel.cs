/*
 * Holds four policy name strings for viewing, adding, editing and deleting, each equal to its own
 * constant name.
 */
namespace Security.Utilities.Constant
{
    public class PolicyConstantModel
    {
        public const string ViewPolicy = "ViewPolicy";
        public const string AddPolicy = "AddPolicy";
        public const string EditPolicy = "EditPolicy";
        public const string DeletePolicy = "DeletePolicy";

    }
}
