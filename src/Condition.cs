namespace Lua_Remote_Debugger
{
    /// <summary>
    /// A Lua expression that stops the script when it is true.
    /// </summary>
    public class Condition
    {
        public string Expression;

        public Condition(string expression)
        {
            Expression = expression;
        }
    }
}
