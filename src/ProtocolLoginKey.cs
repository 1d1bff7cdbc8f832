/// <summary>
/// Holds integer result codes for a login attempt, as assignable public static fields.
/// </summary>
class ProtocolLoginKey
{
    public static int Success = 1;
    public static int NoExist = 11;
    public static int Overdue = 12;
    public static int PwdError = 13;
    public static int NetWrokError = 13;
    public static int Failure = 0;
    public static int Error = -1;
}
