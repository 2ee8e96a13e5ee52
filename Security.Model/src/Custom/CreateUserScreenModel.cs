/*
 * Pairs a deferred, queryable role list with a physician list.
 */
using System.Collections.Generic;
using System.Linq;

namespace Security.Model.Entities.Custom;

public class CreateUserScreenModel
{
    public IQueryable<GroupRoles> RolesList { get; set; }
    public IEnumerable<PhysiciansModel> PhysiciansList { get; set; }
}
