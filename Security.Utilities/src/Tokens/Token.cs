/*
 * Carries a web user's session data: token value, expiry, user name and ID, employee details, and
 * permissions, pages, roles, shared entities and assigned patient lists, each held as one string.
 * The class only stores these values, and no code here parses, checks or fills them.
 */
namespace Security.Utilities.Tokens
{
    public sealed class Token
    {
        public string Value { get; set; }

        public int Expiry { get; set; }

        public string User { get; set; }

        public string DisplayName
        {
            get;
            set;
        }

        public string isFormAuthenticated { get; set; }

        public string Perms { get; set; }
        public long EmployeeID { get; set; }
        public string EmployeeEnName { get; set; }

        public string Pages { get; set; }
        public string HRIntegrationHashedPassword { get; set; }
        public string UnModuledPages { get; set; }
        public string RoleIDs { get; set; }
        public string SharedUserEntities { get; set; }
        public string ListOfAssignedPatientList { get; set; }

        public long UserEntity { get; set; }

        public long UserID { get; set; }

        public string EmployeeCode { get; set; }
    }
}
