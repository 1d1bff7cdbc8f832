/// <summary>
/// Holds integer result codes for a registration attempt, as static fields.
/// </summary>
class ProtocolRegisteredKey
{
    public static int Success = 1;
    public static int Exist = 11;
    public static int Failure = 0;
    public static int Error = -1;
}
