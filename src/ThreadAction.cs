/*
 * Pairs a ThreadActionType with a payload of any type, and ThreadActionResult adds whether the
 * action succeeded. The protected parameterless constructor lets the subclass set the inherited
 * fields itself.
 */
namespace Lua_Remote_Debugger
{
    public class ThreadAction
    {
        public ThreadActionType type;
        public object value;

        protected ThreadAction()
        {
            
        }

        public ThreadAction(ThreadActionType type, object value)
        {
            this.type = type;
            this.value = value;
        }
    }

    public class ThreadActionResult : ThreadAction
    {
        public bool Succeed;
        public ThreadActionResult(ThreadActionType type, object value, bool succeed)
        {
            this.type = type;
            this.value = value;
            Succeed = succeed;
        }
    }
}
