using System.Collections.Generic;

namespace MelveNor
{
    /// <summary>
    /// EMD 명령줄 인자의 기본형. Controller 정수값과 화면 Text 사이의 변환을 정의한다.
    /// </summary>
    public abstract class AbstractEmdArgument
    {
        ///////////////////////////////////////////////////////////////////////////////////////////
        /* Members  ------------------------------------------------------------------------------*/
        /// <summary>
        /// 접두 문자별 Operand Delimited Bit 정보. EmdProgramFormat.ReadRtxFile 이 읽은 파일의 표로 바꾼다.
        /// </summary>
        public static Dictionary<string, OperandDelimetedItem> DelimitedBitPairs = new Dictionary<string, OperandDelimetedItem>();

        ///////////////////////////////////////////////////////////////////////////////////////////
        /* Public method  -----------------------------------------------------------------------*/
        /// <summary>
        /// Controller 값을 Text로 변환
        /// </summary>
        public abstract string DataToString(int data, bool isDisplay = true);

        /// <summary>
        /// Text를 Controller 값으로 변환
        /// </summary>
        public abstract int StringToInt(string data, bool isDisplay = true);
    }
}
