using System;

namespace LitJson
{
    /// <summary>
    /// 词法分析状态机的上下文
    /// </summary>
    internal class FsmContext
    {
        /// <summary>
        /// 是否最后返回
        /// </summary>
        public Boolean Return;

        /// <summary>
        /// 下一步
        /// </summary>
        public Int32 NextState;

        /// <summary>
        /// 词素分析器
        /// </summary>
        public Lexer L;

        /// <summary>
        /// 当前状态
        /// </summary>
        public Int32 StateStack;
    }
}
