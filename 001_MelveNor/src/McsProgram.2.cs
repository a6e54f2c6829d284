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
        /// <summary>
        /// tt and hh give a 12-hour clock with the current culture's AM/PM designator, so 14:05:09
        /// becomes "PM 02:05:09" under en-US. Other cultures produce other strings, so parse with
        /// the same culture.
        /// </summary>
        public const string DateFormat = "yyyy-MM-dd tt hh:mm:ss";
        /// <summary> fixedPos (Always Programe Numberrk filtering 함수에 사용) </summary>
        private double fixedPos = 0.0f;
    }

    public partial class McsProgram : IEquatable<McsProgram>
    {
        /// <summary>
        /// 수정되고 저장되지 않은 상태인지 여부
        /// </summary>
        public virtual bool IsEdited { get; internal set; }

        /// <summary>
        /// Index takes part in equality; see Equals.
        /// </summary>
        public int Index { get; set; }
        /// <summary>파일 명</summary>
        public virtual string FileName { get; set; }
        /// <summary>파일 크기</summary>
        public int FileSize { get; set; }
        /// <summary>파일 날짜</summary>
        public string Date { get; set; }
        /// <summary>MPG로 수정하고자 하는 프로그램(NcProgram만) 중 1개만 활성화</summary>
        public bool ActiveMpg { get; set; }
        /// <summary> Read only, 숫자로 되어 있으면 ProgNo 를 반환, 문자 형식이면 MCS 에서 사용된 번호를 제외하고 가장 높은 번호를 찾음 </summary>
        public int ProgNo
        {
            // A Comment that parses as int overrides the stored number: Comment "12" with stored 3
            // gives 12, and " 12 " and "-5" parse too. A null or "abc" Comment falls back to 3.
            get
            {
                if (int.TryParse(Comment, out var progNo))
                {
                    return progNo;
                }
                return this._progNo;
            }
        }
        /// <summary>모션 프로그램 Comment</summary>
        public string Comment { get; set; }
        /// <summary>모션 프로그램 상태</summary>
        public McFileStatus FileStatus { get; set; }

        /// <summary>
        /// The stored number defaults to 0.
        /// </summary>
        public McsProgram() : this(0) { }
        public McsProgram(int progNo)
        {
            this._progNo = progNo;
        }

        /// <summary>
        /// Controller 데이타 ==, !=
        /// </summary>
        /// <param name="rhs"></param>
        /// <returns></returns>
        public virtual bool Equals(McsProgram rhs)
        {
            // Equality uses only FixedPos and Index, so programs with different text, Comment or
            // ProgNo compare equal when those match. EqualityComparer<McsProgram>.Default, used by
            // List.Contains and IndexOf, picks this method.
            if (rhs == null) { return false; }
            // Filtering 값이 다른 경우
            if (this.FixedPos != rhs.FixedPos) { return false; }
            // Index가 다른경우
            if (this.Index != rhs.Index) { return false; }
            return true;
        }

        #region 텍스트 Program 관련
        /// <summary>
        /// Controller 에서 Program 읽기
        /// </summary>
        /// <param name="mcsCommunicator">McsCommunicator</param>
        public virtual int ReadProgram(McsCommunicator mcsCommunicator)
        {
            // The base default reports MCS_PRTC_ERROR_INIT_NOT (-2), the same code as a missing
            // connection, so a type without an override looks disconnected.
            return (int)McsErrorCode.MCS_PRTC_ERROR_INIT_NOT;
        }

        /// <summary>
        /// Controller 에 Program 쓰기
        /// </summary>
        /// <param name="mcsCommunicator">McsCommunicator</param>
        public virtual int WriteProgramToController(McsCommunicator mcsCommunicator)
        {
            return (int)McsErrorCode.MCS_PRTC_ERROR_INIT_NOT;
        }

        /// <summary>
        /// PC 파일로부터 Program 읽어오기
        /// </summary>
        /// <param name="filePath">파일이 저장되어 있는 경로</param>
        /// <param name="fileName">저장할 파일 명</param>
        /// <param name="updateAttr">파일 속성 업데이트 여부</param>
        public virtual void ReadProgram(string filePath, string fileName, bool updateAttr) { }

        /// <summary>
        /// PC 파일에 Program 저장
        /// </summary>
        public virtual void WriteProgram(string filePath, string fileName, bool updateAttr = false) { }
        /// <summary>
        /// PC 프로그램을 암호화 하여 저장
        /// </summary>
        public virtual void WriteEncrProgram(string filePath, string fileName, byte[] key, byte[] iv) { }
        /// <summary>
        /// PC 프로그램을 암호풀어서 읽어 오기
        /// </summary>
        public virtual void ReadEncrProgram(string filePath, string fileName, byte[] key, byte[] iv) { }
        /// <summary>
        /// PC 파일에 Program 삭제
        /// </summary>
        ///<param name="filePath">파일이 저장되어 있는 경로</param>
        public virtual void DeleteProgram(string filePath) { }

        /// <summary>
        /// Controller 에서 Program 삭제
        /// </summary>
        /// <param name="mcsCommunicator">McsCommunicator</param>
        public virtual int DeleteProgram(McsCommunicator mcsCommunicator)
        {
            return (int)McsErrorCode.MCS_PRTC_ERROR_INIT_NOT;
        }

        /// <summary>
        /// 프로그램의 텍스트 리턴
        /// </summary>
        /// <returns></returns>
        public virtual string GetProgram()
        {
            return string.Empty;
        }
        #endregion
    }
}
