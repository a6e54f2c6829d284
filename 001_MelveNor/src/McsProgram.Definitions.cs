using System;
using System.Collections.Generic;
using System.Linq;

namespace MelveNor
{
    #region Program Type : MCT, EMD
    /// <summary>MCD Program 을 관리하는 View 가 따로 존재하지 않는다. MCD 에서는 Read/Write 기능만 있다.</summary>
    public interface IMcsProgramManagement
    {
        int RemoveFromController(int fileNo);
        int ChangeProgramStatus(int fileNo);
        IEnumerable<McsProgram> GetEnumerator();
    }
    #endregion

    /// <summary>
    /// 모션 Controller 에 저장된 프로그램에 대한 정보를 담고 있는 클래스
    /// </summary>
    public abstract partial class McsProgram : IEquatable<McsProgram>
    {
        /// <summary>프로그램을 읽고, 쓰고 하는 폴더의 fixed 명칭</summary>
        public const string Folder = "McsPrograms";
        /// <summary>MCS Controller 에 저장할 수 있는 최대 프로그램 갯수(파일번호 250까지 사용용)</summary>
        public const int MaxCount = 250;
        /// <summary>MCS Program Comment의 Max Length</summary>
        public const int MaxCommentLength = 20;
        /// <summary> fixedPos (Always Programe Numberrk filtering 함수에 사용) </summary>
        private double fixedPos = 0.0f;
    }

    public partial class McsProgram : IEquatable<McsProgram>
    {
        /// <summary>
        /// Index takes part in equality; see Equals.
        /// </summary>
        public int Index { get; set; }
        /// <summary>MPG로 수정하고자 하는 프로그램(NcProgram만) 중 1개만 활성화</summary>
        public bool ActiveMpg { get; set; }
        /// <summary>모션 프로그램 상태</summary>
        public McFileStatus FileStatus { get; set; }

        /// <summary>
        /// The stored number defaults to 0.
        /// </summary>
        public McsProgram() : this(0) { }

        /// <summary>
        /// Controller 데이타 ==, !=
        /// </summary>
        /// <param name="rhs"></param>
        /// <returns></returns>
        public virtual bool Equals(McsProgram rhs)
        {
            if (rhs == null) { return false; }
            // 프로그램 번호가 다른 경우
            if (this.ProgNo != rhs.ProgNo) { return false; }
            // Filtering 값이 다른 경우
            if (this.FixedPos != rhs.FixedPos) { return false; }
            // Index가 다른경우
            if (this.Index != rhs.Index) { return false; }
            return true;
        }
    }
}
