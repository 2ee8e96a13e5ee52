using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;

namespace HMIS.Security.Identity.BaseControllers;

/// <summary>
/// Base class for all OData Controllers
/// </summary>
[Authorize]
[Route("odata/[controller]")]
public class BaseODataController : ControllerBase
{
}
