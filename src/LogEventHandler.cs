/*
 * Delegate type for the host's Log event, carrying a LogEventArgs.
 */
namespace Lua_Remote_Debugger
{
    public delegate void LogEventHandler(object sender, LogEventArgs e);
}
