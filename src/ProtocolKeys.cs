/// <summary>
/// Holds the text pieces of a line-based key and value protocol, such as line endings, separators,
/// brackets and key names, as public static strings.
/// </summary>
class ProtocolKeys
{
    /// <summary>
    /// None of these fields is readonly, so an assignment anywhere changes the value that every
    /// later reader sees.
    /// </summary>
    public static string ReturnWrap = "\r\n";
    public static string Command = "Command";
    public static string UserName = "user name";
    public static string Password = "user password";
    public static string OnlyUser = "Only";
    public static string EqualSign = "=";
    public static string ColonSign = ":";
    public static string Code = "Code";

    public static string firmware = "firmware";
    public static string ResetLogin = "ResetLogin";
    public static string LeftBrackets = "[";
    public static string RightBrackets = "]";
    public static string Request = "Request";
    public static string Response = "Response";
    public static string PubKey = "PubKey";
    public static string PasswordReset = "PasswordReset";
    public static string RemotDeviceIp = "device ipaddress";
}
