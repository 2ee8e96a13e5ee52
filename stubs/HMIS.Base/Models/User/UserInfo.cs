// Stand-in for HMIS.Base (the maker's base library, which no registry serves): the signed-in
// user of a request, as the token handler fills it from the token's claims.
namespace HMIS.Base.Models.User
{
    public interface IUserInfo
    {
        long UserId { get; set; }
        long OrgId { get; set; }
        long EmpId { get; set; }
        long PhysicanId { get; set; }
        string UserName { get; set; }
        string DisplayName { get; set; }
        string EmployeeEnName { get; set; }
        bool IsArabicLanguage { get; set; }
        List<long> RoleIDs { get; set; }
        short UserAgent { get; set; }
    }

    public class UserInfo : IUserInfo
    {
        public long UserId { get; set; }
        public long OrgId { get; set; }
        public long EmpId { get; set; }
        public long PhysicanId { get; set; }
        public string UserName { get; set; }
        public string DisplayName { get; set; }
        public string EmployeeEnName { get; set; }
        public bool IsArabicLanguage { get; set; }
        public List<long> RoleIDs { get; set; }
        public short UserAgent { get; set; }
    }
}
