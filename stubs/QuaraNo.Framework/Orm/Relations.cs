// Stand-in for QuaraNo.Orm (ORM): relations between two columns, which Query.AddJoin turns into joins.
namespace QuaraNo.Orm.Entities;

public enum EntityRelationType
{
    ForeignKey,
    Exclusive,
    OneToMany,
}

public class EntityRelation(EntityField from, EntityRelationType type, EntityField to)
{
    public EntityField From { get; } = from;
    public EntityField To { get; } = to;
    public EntityRelationType Type { get; } = type;
}

public class ForeignKeyRelation : EntityRelation
{
    public ForeignKeyRelation(EntityField from, EntityField to) : base(from, EntityRelationType.ForeignKey, to) { }
    public ForeignKeyRelation(EntityField from, EntityRelationType type, EntityField to) : base(from, type, to) { }
}
