namespace Lua_Remote_Debugger
{
    /// <summary>
    /// Where a log line goes: Connection lines go to the connection log, the others to the main log.
    /// </summary>
    public enum LogType
    {
        Default,
        Info,
        Connection
    }
}
