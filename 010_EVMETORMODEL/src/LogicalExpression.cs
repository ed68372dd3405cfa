/*
 * Describes one comparison in a rule: two ParmModel operands, a relational operator string, a
 * logical modifier, a result operand, a command name and an IsAnd flag. It only stores these
 * parts; nothing here parses or evaluates them.
 */
namespace EVMETOR.MODEL
{
    public class LogicalExpression
    {
        
        #region Model
        /// <summary>
        /// The string members start empty and IsAnd starts true, but the three ParmModel members
        /// start null, so a new instance has no operands until callers assign them.
        /// </summary>
        private string _logicaFlag = string.Empty;
        private ParmModel _result;

        private string _operator = string.Empty;
        private ParmModel _parmA;
        private ParmModel _parmB;
        private bool _isAnd = true;
        private string _commandName = string.Empty;
        public ParmModel Result
        {
            set { _result = value; }
            get { return _result; }
        }
        /// <summary>
        /// 逻辑修饰符
        /// </summary>
        public string LogicaFlag
        {
            set { _logicaFlag = value; }
            get { return _logicaFlag; }
        }
        /// <summary>
        /// 关系运算符
        /// </summary>
        public string Operator
        {
            set { _operator = value; }
            get { return _operator; }
        }

        public ParmModel ParmA
        {
            set { _parmA = value; }
            get { return _parmA; }
        }

        public ParmModel ParmB
        {
            set { _parmB = value; }
            get { return _parmB; }
        }

        public bool IsAnd
        {
            set { _isAnd = value; }
            get { return _isAnd; }
        }

        public string CommandName
        {
            get { return _commandName; }
            set { _commandName = value; }
        }
        #endregion Model

    }
}
