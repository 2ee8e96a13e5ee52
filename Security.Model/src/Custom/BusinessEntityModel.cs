/*
 * A named business entity with its permission models.
 */
using System.Collections.Generic;

namespace Security.Model.Entities.Custom;

public class BusinessEntityModel
{
    public BusinessEntityModel()
    {
        // An empty default lets a new entity be enumerated before permissions are assigned.
        Permissions = new List<PermissionModel>();
    }

    public long Id { get; set; }
    public string Name { get; set; }

    public IEnumerable<PermissionModel> Permissions { get; set; }
}
