using System.Text.RegularExpressions;

namespace MelveNor
{
    /// <summary>
    /// EMD 인자 형식 하나 ("P###", "###.00", "c4"). Format ' ' 는 해석하지 못한 형식이다.
    /// </summary>
    public class EmdArgumentFormatInfo
    {
        /// <summary> 접두 문자, '#' (숫자), 'c' (문자), ' ' (잘못된 형식) </summary>
        public char Format { get; set; } = ' ';
        /// <summary> 숫자 표시 형식 </summary>
        public string NumberFormat { get; set; } = "";
        /// <summary> 소수점 앞 자리수 </summary>
        public int BeforePoint { get; set; }
        /// <summary> 소수점 뒤 자리수 ('c' 에서는 최대 문자수) </summary>
        public int AfterPoint { get; set; }
        /// <summary> 입력 Text 검사식 </summary>
        public Regex Expression { get; set; }
    }
}
