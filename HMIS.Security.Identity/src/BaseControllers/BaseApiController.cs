/*
 * Shared base for API controllers, requiring authentication and routing by controller/action.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;

namespace HMIS.Security.Identity.BaseControllers;

[Route("api/[controller]/[action]")]
[ApiController]
[Authorize]
public class BaseApiController : ControllerBase
{
}
