/*
 * Signs form-authenticated users in and hands back a token. Login looks the user up by name among
 * form-authenticated accounts and checks the password against the stored hash and salt. It then
 * collects the user's role IDs, asks the role-permission repository for the permissions of those
 * roles, and passes both lists as JSON to the token manager.
 */
using HMIS.Security.DAL.IRepositories;
using HMIS.Security.DAL.Repositories;
using HMIS.Security.Identity.BaseControllers;
using HMIS.Security.Identity.Tokens;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using Security.Utilities.Support;
using static Security.Model.Enums.SecurityEnums;

namespace HMIS.Security.Example.Controllers;

public class AccountController : BaseApiController
{
    private readonly IUserRepository _users;
    private readonly IRolePersmissionRepository _rolePermissions;
    private readonly TokenManager _tokenManager;

    public AccountController(IUserRepository users, IRolePersmissionRepository rolePermissions, TokenManager tokenManager)
    {
        _users = users;
        _rolePermissions = rolePermissions;
        _tokenManager = tokenManager;
    }

    /// <summary>
    /// Signs a form-authenticated user in: the token, or 401 for an unknown name or a wrong password.
    /// </summary>
    [AllowAnonymous]
    [HttpPost]
    public ActionResult<Token> Login([FromForm] string name, [FromForm] string password)
    {
        var user = _users.Get(name, (int)AuthenticationType.FormAuthentication);
        if (user == null || !GenerateHashPassword.CompareHash(password, user.HashedPassword, user.Salt))
            return Unauthorized();
        // A role link with no RoleID contributes 0 to the list.
        var roleIDs = user.UserRoles.Select(r => r.RoleID.GetValueOrDefault()).ToList();
        var perms = _rolePermissions.GetPermissionAssignedToSpecificRoles(roleIDs);
        // Slots with nothing to carry get an empty JSON array.
        return _tokenManager.CreateToken(user, JsonConvert.SerializeObject(perms), "[]", "[]", JsonConvert.SerializeObject(roleIDs), "[]");
    }
}
