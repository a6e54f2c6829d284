using System;

namespace MelveNor
{
    public partial class McsProgram : IEquatable<McsProgram>
    {
        /// <summary>Position filtering 함수에 사용</summary>
        public double FixedPos => this.fixedPos;
    }
}
