/*
 * A named group holding business entity models, each with its own permissions.
 */
using System.Collections.Generic;

namespace Security.Model.Entities.Custom;

public class BusinessEntityGroupModel
{
    public BusinessEntityGroupModel()
    {
        // An empty list lets a new group be enumerated without a null check.
        BusinessEntities = new List<BusinessEntityModel>();
    }

    public long Id { get; set; }
    public string Name { get; set; }

    public IEnumerable<BusinessEntityModel> BusinessEntities { get; set; }
}
