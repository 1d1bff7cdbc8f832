/// <summary>
/// Names two protocol codes as int values: Login (0x65) and Information (0x05).
/// </summary>
public enum ProtocolFlags
{
    Login   =   0x65,
    Information =   0x05
}
