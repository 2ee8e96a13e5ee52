/*
 * Returns every user that the repository's GetAll yields, cut down to ID, Name and DisplayName, so
 * hashes, salts and other columns stay out of the response.
 */
using HMIS.Security.DAL.Repositories;
using HMIS.Security.Identity.BaseControllers;
using Microsoft.AspNetCore.Mvc;

namespace HMIS.Security.Example.Controllers;

public class UsersController : BaseApiController
{
    private readonly IUserRepository _users;

    public UsersController(IUserRepository users)
    {
        _users = users;
    }

    [HttpGet]
    public IActionResult GetAll()
    {
        return Ok(_users.GetAll().Select(u => new { u.ID, u.Name, u.DisplayName }).ToList());
    }
}
