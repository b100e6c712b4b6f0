/*
 * Enumerations for database client kinds, operation results, exception categories,
 * insert/update/delete operations and rule kinds; DbClientType, DbReturnType and OperateType start
 * at 1, the others at 0.
 */
namespace CommonLibrary
{
    public enum DbClientType
    {
        OleDbClient = 1,
        SqlClient = 2
    }

    public enum DbReturnType
    {
        Success = 1,
        Fail = 2
    }

    public enum ExceptionType
    {
        userid_exception,
        password_exception,
        valation_exception,
        database_exception,
        other_exception,
        none_exception
    }

    public enum OperateType
    {
        Operate_INS = 1,
        Operate_UPD = 2,
        Operate_DEL = 3
    }

    public enum RuleType
    {
        QueryDB,
        OperateDB
    }
}
