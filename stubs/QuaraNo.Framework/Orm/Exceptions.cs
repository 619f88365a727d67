// Stand-in for QuaraNo.Orm (ORM): the error the ORM raises for a misuse it can detect.
namespace QuaraNo.Orm.Exceptions;

public class EntityException(string message) : Exception(message)
{
}
