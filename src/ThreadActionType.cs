namespace Lua_Remote_Debugger
{
    /// <summary>
    /// Commands that a HostThread job runs, and host events that ReportProgress carries back.
    /// </summary>
    public enum ThreadActionType
    {
        Run,
        Step,
        StepOver,
        SetBreakpoint,
        DeleteBreakpoint,
        SetCondition,
        DeleteCondition,
        Execute,
        GetTable,
        GetGlobals,
        ListBreakpoints,
        Terminate,
        Log,
        Breakpoint,
        ConditionBreakpoint,
        StackInfoArrival,
        BreakpointListArrival,
        ReportLaunchHostFailed,
        CommandComplete,
        ClientDisconnect
    }
}
