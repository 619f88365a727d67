// Stand-in for QuaraNo.Orm (ORM): a table as its Fields class describes it.
using QuaraNo.Orm.Entities;

namespace QuaraNo.Orm.Core;

public class EntityTable(string name, Type fieldsType)
{
    public string Name { get; } = name;
    public Type FieldsType { get; } = fieldsType;
    public List<EntityField> Fields { get; } = new();
    public EntityField PrimaryKey { get; internal set; }
    public EntityField LastModified { get; internal set; }
}
