namespace Lua_Remote_Debugger {
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class L18n {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal L18n() {
        }
        
        /// <summary>
        ///   返回此类使用的缓存的 ResourceManager 实例。
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Lua_Remote_Debugger.L18n", typeof(L18n).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   使用此强类型资源类，为所有资源查找
        ///   重写当前线程的 CurrentUICulture 属性。
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string Breakpoint_ScriptString {
            get {
                return ResourceManager.GetString("Breakpoint_ScriptString", resourceCulture);
            }
        }
        
        internal static string frmAbout_lblAnyQuestion_Text {
            get {
                return ResourceManager.GetString("frmAbout_lblAnyQuestion_Text", resourceCulture);
            }
        }
        
        internal static string frmAbout_Version {
            get {
                return ResourceManager.GetString("frmAbout_Version", resourceCulture);
            }
        }
        
        internal static string frmCodeView_Text {
            get {
                return ResourceManager.GetString("frmCodeView_Text", resourceCulture);
            }
        }
        
        internal static string frmDebugger_btnUpdateGlobals_Text {
            get {
                return ResourceManager.GetString("frmDebugger_btnUpdateGlobals_Text", resourceCulture);
            }
        }
        
        internal static string frmDebugger_btnUpdateGlobals_TTT {
            get {
                return ResourceManager.GetString("frmDebugger_btnUpdateGlobals_TTT", resourceCulture);
            }
        }
        
        internal static string frmDebugger_chdCode_Text {
            get {
                return ResourceManager.GetString("frmDebugger_chdCode_Text", resourceCulture);
            }
        }
        
        internal static string frmDebugger_chdImages_Text {
            get {
                return ResourceManager.GetString("frmDebugger_chdImages_Text", resourceCulture);
            }
        }
        
        internal static string frmDebugger_chdLineNumber_Text {
            get {
                return ResourceManager.GetString("frmDebugger_chdLineNumber_Text", resourceCulture);
            }
        }
        
        internal static string frmDebugger_chkIgnoreInternalGlobals_Text {
            get {
                return ResourceManager.GetString("frmDebugger_chkIgnoreInternalGlobals_Text", resourceCulture);
            }
        }
        
        internal static string frmDebugger_chkIgnoreInternalGlobals_TTT {
            get {
                return ResourceManager.GetString("frmDebugger_chkIgnoreInternalGlobals_TTT", resourceCulture);
            }
        }
        
        internal static string frmDebugger_clhCallStackChunk_Text {
            get {
                return ResourceManager.GetString("frmDebugger_clhCallStackChunk_Text", resourceCulture);
            }
        }
        
        internal static string frmDebugger_clhCallStackFile_Text {
            get {
                return ResourceManager.GetString("frmDebugger_clhCallStackFile_Text", resourceCulture);
            }
        }
        
        internal static string frmDebugger_clhCallStackIndex_Text {
            get {
                return ResourceManager.GetString("frmDebugger_clhCallStackIndex_Text", resourceCulture);
            }
        }
        
        internal static string frmDebugger_clhCallStackLine_Text {
            get {
                return ResourceManager.GetString("frmDebugger_clhCallStackLine_Text", resourceCulture);
            }
        }
        
        internal static string frmDebugger_clhCondition_Text {
            get {
                return ResourceManager.GetString("frmDebugger_clhCondition_Text", resourceCulture);
            }
        }
        
        internal static string frmDebugger_clhConditionImage_Text {
            get {
                return ResourceManager.GetString("frmDebugger_clhConditionImage_Text", resourceCulture);
            }
        }
        
        internal static string frmDebugger_clhConditionIndex_Text {
            get {
                return ResourceManager.GetString("frmDebugger_clhConditionIndex_Text", resourceCulture);
            }
        }
        
        internal static string frmDebugger_clhGlobalName_Text {
            get {
                return ResourceManager.GetString("frmDebugger_clhGlobalName_Text", resourceCulture);
            }
        }
        
        internal static string frmDebugger_clhGlobalValue_Text {
            get {
                return ResourceManager.GetString("frmDebugger_clhGlobalValue_Text", resourceCulture);
            }
        }
        
        internal static string frmDebugger_clhLocalName_Text {
            get {
                return ResourceManager.GetString("frmDebugger_clhLocalName_Text", resourceCulture);
            }
        }
        
        internal static string frmDebugger_clhLocalValue_Text {
            get {
                return ResourceManager.GetString("frmDebugger_clhLocalValue_Text", resourceCulture);
            }
        }
        
        internal static string frmDebugger_DoubleClickToView {
            get {
                return ResourceManager.GetString("frmDebugger_DoubleClickToView", resourceCulture);
            }
        }
        
        internal static string frmDebugger_tbpCallStack_Text {
            get {
                return ResourceManager.GetString("frmDebugger_tbpCallStack_Text", resourceCulture);
            }
        }
        
        internal static string frmDebugger_tbpCallStack_TTT {
            get {
                return ResourceManager.GetString("frmDebugger_tbpCallStack_TTT", resourceCulture);
            }
        }
        
        internal static string frmDebugger_tbpConditions_Text {
            get {
                return ResourceManager.GetString("frmDebugger_tbpConditions_Text", resourceCulture);
            }
        }
        
        internal static string frmDebugger_tbpConditions_TTT {
            get {
                return ResourceManager.GetString("frmDebugger_tbpConditions_TTT", resourceCulture);
            }
        }
        
        internal static string frmDebugger_tbpConnection_Text {
            get {
                return ResourceManager.GetString("frmDebugger_tbpConnection_Text", resourceCulture);
            }
        }
        
        internal static string frmDebugger_tbpConnection_TTT {
            get {
                return ResourceManager.GetString("frmDebugger_tbpConnection_TTT", resourceCulture);
            }
        }
        
        internal static string frmDebugger_tbpGlobals_Text {
            get {
                return ResourceManager.GetString("frmDebugger_tbpGlobals_Text", resourceCulture);
            }
        }
        
        internal static string frmDebugger_tbpGlobals_TTT {
            get {
                return ResourceManager.GetString("frmDebugger_tbpGlobals_TTT", resourceCulture);
            }
        }
        
        internal static string frmDebugger_tbpImmediate_Text {
            get {
                return ResourceManager.GetString("frmDebugger_tbpImmediate_Text", resourceCulture);
            }
        }
        
        internal static string frmDebugger_tbpImmediate_TTT {
            get {
                return ResourceManager.GetString("frmDebugger_tbpImmediate_TTT", resourceCulture);
            }
        }
        
        internal static string frmDebugger_tbpLog_Text {
            get {
                return ResourceManager.GetString("frmDebugger_tbpLog_Text", resourceCulture);
            }
        }
        
        internal static string frmDebugger_tbpLog_TTT {
            get {
                return ResourceManager.GetString("frmDebugger_tbpLog_TTT", resourceCulture);
            }
        }
        
        internal static string frmDebugger_Text {
            get {
                return ResourceManager.GetString("frmDebugger_Text", resourceCulture);
            }
        }
        
        internal static string frmDebugger_tsbAbout_Text {
            get {
                return ResourceManager.GetString("frmDebugger_tsbAbout_Text", resourceCulture);
            }
        }
        
        internal static string frmDebugger_tsbAbout_TTT {
            get {
                return ResourceManager.GetString("frmDebugger_tsbAbout_TTT", resourceCulture);
            }
        }
        
        internal static string frmDebugger_tsbCallStack_Text {
            get {
                return ResourceManager.GetString("frmDebugger_tsbCallStack_Text", resourceCulture);
            }
        }
        
        internal static string frmDebugger_tsbCallStack_TTT {
            get {
                return ResourceManager.GetString("frmDebugger_tsbCallStack_TTT", resourceCulture);
            }
        }
        
        internal static string frmDebugger_tsbConditions_Text {
            get {
                return ResourceManager.GetString("frmDebugger_tsbConditions_Text", resourceCulture);
            }
        }
        
        internal static string frmDebugger_tsbConditions_TTT {
            get {
                return ResourceManager.GetString("frmDebugger_tsbConditions_TTT", resourceCulture);
            }
        }
        
        internal static string frmDebugger_tsbConnectionLog_Text {
            get {
                return ResourceManager.GetString("frmDebugger_tsbConnectionLog_Text", resourceCulture);
            }
        }
        
        internal static string frmDebugger_tsbConnectionLog_TTT {
            get {
                return ResourceManager.GetString("frmDebugger_tsbConnectionLog_TTT", resourceCulture);
            }
        }
        
        internal static string frmDebugger_tsbContinue_Text {
            get {
                return ResourceManager.GetString("frmDebugger_tsbContinue_Text", resourceCulture);
            }
        }
        
        internal static string frmDebugger_tsbContinue_TTT {
            get {
                return ResourceManager.GetString("frmDebugger_tsbContinue_TTT", resourceCulture);
            }
        }
        
        internal static string frmDebugger_tsbDeleteCondition_Text {
            get {
                return ResourceManager.GetString("frmDebugger_tsbDeleteCondition_Text", resourceCulture);
            }
        }
        
        internal static string frmDebugger_tsbDeleteCondition_TTT {
            get {
                return ResourceManager.GetString("frmDebugger_tsbDeleteCondition_TTT", resourceCulture);
            }
        }
        
        internal static string frmDebugger_tsbGlobals_Text {
            get {
                return ResourceManager.GetString("frmDebugger_tsbGlobals_Text", resourceCulture);
            }
        }
        
        internal static string frmDebugger_tsbGlobals_TTT {
            get {
                return ResourceManager.GetString("frmDebugger_tsbGlobals_TTT", resourceCulture);
            }
        }
        
        internal static string frmDebugger_tsbHost_Text {
            get {
                return ResourceManager.GetString("frmDebugger_tsbHost_Text", resourceCulture);
            }
        }
        
        internal static string frmDebugger_tsbHost_TTT {
            get {
                return ResourceManager.GetString("frmDebugger_tsbHost_TTT", resourceCulture);
            }
        }
        
        internal static string frmDebugger_tsbImmediate_Text {
            get {
                return ResourceManager.GetString("frmDebugger_tsbImmediate_Text", resourceCulture);
            }
        }
        
        internal static string frmDebugger_tsbImmediate_TTT {
            get {
                return ResourceManager.GetString("frmDebugger_tsbImmediate_TTT", resourceCulture);
            }
        }
        
        internal static string frmDebugger_tsbLog_Text {
            get {
                return ResourceManager.GetString("frmDebugger_tsbLog_Text", resourceCulture);
            }
        }
        
        internal static string frmDebugger_tsbLog_TTT {
            get {
                return ResourceManager.GetString("frmDebugger_tsbLog_TTT", resourceCulture);
            }
        }
        
        internal static string frmDebugger_tsbNewCondition_Text {
            get {
                return ResourceManager.GetString("frmDebugger_tsbNewCondition_Text", resourceCulture);
            }
        }
        
        internal static string frmDebugger_tsbNewCondition_TTT {
            get {
                return ResourceManager.GetString("frmDebugger_tsbNewCondition_TTT", resourceCulture);
            }
        }
        
        internal static string frmDebugger_tsbOpenFile_Text {
            get {
                return ResourceManager.GetString("frmDebugger_tsbOpenFile_Text", resourceCulture);
            }
        }
        
        internal static string frmDebugger_tsbOpenFile_TTT {
            get {
                return ResourceManager.GetString("frmDebugger_tsbOpenFile_TTT", resourceCulture);
            }
        }
        
        internal static string frmDebugger_tsbSearchGlobals_Text {
            get {
                return ResourceManager.GetString("frmDebugger_tsbSearchGlobals_Text", resourceCulture);
            }
        }
        
        internal static string frmDebugger_tsbSearchGlobals_TTT {
            get {
                return ResourceManager.GetString("frmDebugger_tsbSearchGlobals_TTT", resourceCulture);
            }
        }
        
        internal static string frmDebugger_tsbSearchLocals_Text {
            get {
                return ResourceManager.GetString("frmDebugger_tsbSearchLocals_Text", resourceCulture);
            }
        }
        
        internal static string frmDebugger_tsbSearchLocals_TTT {
            get {
                return ResourceManager.GetString("frmDebugger_tsbSearchLocals_TTT", resourceCulture);
            }
        }
        
        internal static string frmDebugger_tsbStep_Text {
            get {
                return ResourceManager.GetString("frmDebugger_tsbStep_Text", resourceCulture);
            }
        }
        
        internal static string frmDebugger_tsbStep_TTT {
            get {
                return ResourceManager.GetString("frmDebugger_tsbStep_TTT", resourceCulture);
            }
        }
        
        internal static string frmDebugger_tsbStepOver_Text {
            get {
                return ResourceManager.GetString("frmDebugger_tsbStepOver_Text", resourceCulture);
            }
        }
        
        internal static string frmDebugger_tsbStepOver_TTT {
            get {
                return ResourceManager.GetString("frmDebugger_tsbStepOver_TTT", resourceCulture);
            }
        }
        
        internal static string frmDebugger_tslConditions_Text {
            get {
                return ResourceManager.GetString("frmDebugger_tslConditions_Text", resourceCulture);
            }
        }
        
        internal static string frmDebugger_tslPort_Text {
            get {
                return ResourceManager.GetString("frmDebugger_tslPort_Text", resourceCulture);
            }
        }
        
        internal static string frmDebugger_tstPort_TTT {
            get {
                return ResourceManager.GetString("frmDebugger_tstPort_TTT", resourceCulture);
            }
        }
        
        internal static string frmDebugger_tstSearchGlobals_TTT {
            get {
                return ResourceManager.GetString("frmDebugger_tstSearchGlobals_TTT", resourceCulture);
            }
        }
        
        internal static string frmDebugger_tstSearchLocals_TTT {
            get {
                return ResourceManager.GetString("frmDebugger_tstSearchLocals_TTT", resourceCulture);
            }
        }
        
        internal static string frmNewCondition_btnCancel_Text {
            get {
                return ResourceManager.GetString("frmNewCondition_btnCancel_Text", resourceCulture);
            }
        }
        
        internal static string frmNewCondition_btnOK_Text {
            get {
                return ResourceManager.GetString("frmNewCondition_btnOK_Text", resourceCulture);
            }
        }
        
        internal static string frmNewCondition_lblInputALua_Text {
            get {
                return ResourceManager.GetString("frmNewCondition_lblInputALua_Text", resourceCulture);
            }
        }
        
        internal static string frmNewCondition_lblLuaExpression_Text1 {
            get {
                return ResourceManager.GetString("frmNewCondition_lblLuaExpression_Text1", resourceCulture);
            }
        }
        
        internal static string frmNewCondition_Text {
            get {
                return ResourceManager.GetString("frmNewCondition_Text", resourceCulture);
            }
        }
        
        internal static string frmTableView_clhName_Text {
            get {
                return ResourceManager.GetString("frmTableView_clhName_Text", resourceCulture);
            }
        }
        
        internal static string frmTableView_clhValue_Text {
            get {
                return ResourceManager.GetString("frmTableView_clhValue_Text", resourceCulture);
            }
        }
        
        internal static string frmTableView_DoubleClickToView {
            get {
                return ResourceManager.GetString("frmTableView_DoubleClickToView", resourceCulture);
            }
        }
        
        internal static string frmTableView_EmptyTable {
            get {
                return ResourceManager.GetString("frmTableView_EmptyTable", resourceCulture);
            }
        }
        
        internal static string frmTableView_EmptyTableTitle {
            get {
                return ResourceManager.GetString("frmTableView_EmptyTableTitle", resourceCulture);
            }
        }
        
        internal static string frmTableView_Text {
            get {
                return ResourceManager.GetString("frmTableView_Text", resourceCulture);
            }
        }
        
        internal static string Message_BadPortNumber {
            get {
                return ResourceManager.GetString("Message_BadPortNumber", resourceCulture);
            }
        }
        
        internal static string Message_BreakedAt {
            get {
                return ResourceManager.GetString("Message_BreakedAt", resourceCulture);
            }
        }
        
        internal static string Message_BreakedAtCondition {
            get {
                return ResourceManager.GetString("Message_BreakedAtCondition", resourceCulture);
            }
        }
        
        internal static string Message_ClientConnected {
            get {
                return ResourceManager.GetString("Message_ClientConnected", resourceCulture);
            }
        }
        
        internal static string Message_ClientDisconnected {
            get {
                return ResourceManager.GetString("Message_ClientDisconnected", resourceCulture);
            }
        }
        
        internal static string Message_DebuggerLaunched {
            get {
                return ResourceManager.GetString("Message_DebuggerLaunched", resourceCulture);
            }
        }
        
        internal static string Message_EmptySearch {
            get {
                return ResourceManager.GetString("Message_EmptySearch", resourceCulture);
            }
        }
        
        internal static string Message_EndingReached {
            get {
                return ResourceManager.GetString("Message_EndingReached", resourceCulture);
            }
        }
        
        internal static string Message_Error {
            get {
                return ResourceManager.GetString("Message_Error", resourceCulture);
            }
        }
        
        internal static string Message_FailedToDeleteBreakpoint {
            get {
                return ResourceManager.GetString("Message_FailedToDeleteBreakpoint", resourceCulture);
            }
        }
        
        internal static string Message_FailedToDeleteCondition {
            get {
                return ResourceManager.GetString("Message_FailedToDeleteCondition", resourceCulture);
            }
        }
        
        internal static string Message_FailedToSetBreakpoint {
            get {
                return ResourceManager.GetString("Message_FailedToSetBreakpoint", resourceCulture);
            }
        }
        
        internal static string Message_FailedToSetCondition {
            get {
                return ResourceManager.GetString("Message_FailedToSetCondition", resourceCulture);
            }
        }
        
        internal static string Message_HostTerminated {
            get {
                return ResourceManager.GetString("Message_HostTerminated", resourceCulture);
            }
        }
        
        internal static string Message_PleaseInputSomeText {
            get {
                return ResourceManager.GetString("Message_PleaseInputSomeText", resourceCulture);
            }
        }
        
        internal static string Message_PortUsed {
            get {
                return ResourceManager.GetString("Message_PortUsed", resourceCulture);
            }
        }
        
        internal static string Message_Received {
            get {
                return ResourceManager.GetString("Message_Received", resourceCulture);
            }
        }
        
        internal static string Message_RemoteError {
            get {
                return ResourceManager.GetString("Message_RemoteError", resourceCulture);
            }
        }
        
        internal static string Message_TheCurrentSearchHas {
            get {
                return ResourceManager.GetString("Message_TheCurrentSearchHas", resourceCulture);
            }
        }
        
        internal static string Message_WaitingForClient {
            get {
                return ResourceManager.GetString("Message_WaitingForClient", resourceCulture);
            }
        }
        
        internal static string ofdOpenLua_Filter {
            get {
                return ResourceManager.GetString("ofdOpenLua_Filter", resourceCulture);
            }
        }
        
        internal static string ofdOpenLua_Title {
            get {
                return ResourceManager.GetString("ofdOpenLua_Title", resourceCulture);
            }
        }
        
        internal static string StackInfo_CFunction {
            get {
                return ResourceManager.GetString("StackInfo_CFunction", resourceCulture);
            }
        }
        
        internal static string StackInfo_InMainChunk {
            get {
                return ResourceManager.GetString("StackInfo_InMainChunk", resourceCulture);
            }
        }
    }
}
