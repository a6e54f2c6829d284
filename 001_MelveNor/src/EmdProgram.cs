using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace MelveNor
{
    /// <summary>
    /// EMD (Job) 프로그램. 한 행은 Command 와 축 수 만큼의 Data cell 로 되어 있다.
    /// <para>파일: Job\&lt;ProgNo&gt;.xml, 루트 EmdProgram 아래 행마다 Row 요소, 값은 "cmd,c0,c1,..." (EmdProgramRowData.ToArray 순서).</para>
    /// <para>Controller: OpenEmdProgram 후 행마다 ReadEmdProgramLine / WriteEmdProgramLine, CloseEmdProgram.
    /// 읽은 블록의 앞 AxisCount + 1 개가 [cmd, c0..]; 열린 프로그램의 행 수와 날짜는 GetEmdProgramEtc 로 읽는다.
    /// 쓰기는 DeleteEmdProgram 후 행을 차례로 추가하고 Comment 를 쓴다.</para>
    /// </summary>
    public class EmdProgram : McsProgram
    {
        #region Attribute
        /// <summary>Command 정의 (Rtx 파일). 모든 EMD 프로그램이 같이 사용한다.</summary>
        public static EmdProgramFormat ProgramFormat { get; set; } = new EmdProgramFormat();

        /// <summary>행 마다의 Data cell 수</summary>
        public int AxisCount { get; private set; }

        /// <summary>프로그램 행</summary>
        public List<EmdProgramRowData> Rows { get; private set; } = new List<EmdProgramRowData>();

        /// <summary>파일 이름 : "{ProgNo}.xml" (할당값은 무시)</summary>
        public override string FileName
        {
            get { return this.ProgNo.ToString() + ".xml"; }
            set { }
        }

        public int UndoCount => this.UndoList.Count;
        public int RedoCount => this.RedoList.Count;

        /// <summary>undo 목록 (행 전체의 스냅샷)</summary>
        protected LinkedList<int[][]> UndoList = new LinkedList<int[][]>();
        /// <summary>redo 목록</summary>
        protected LinkedList<int[][]> RedoList = new LinkedList<int[][]>();

        /// <summary>Controller 의 행 수 (ReadProgramInfo 에서 갱신)</summary>
        #endregion

        public EmdProgram(int progNo, int axisCount) : base(progNo)
        {
            this.AxisCount = axisCount;
        }

        #region Row edit
        public void AddRow(EmdProgramRowData row)
        {
            this.AddUndoAndClearRedo();
            this.Rows.Add(row);
            this.IsEdited = true;
        }

        public void InsertRow(int index, EmdProgramRowData row)
        {
            this.AddUndoAndClearRedo();
            this.Rows.Insert(index, row);
            this.IsEdited = true;
        }

        public void RemoveRow(int index)
        {
            this.AddUndoAndClearRedo();
            this.Rows.RemoveAt(index);
            this.IsEdited = true;
        }

        /// <summary>
        /// 열 0 은 Command 이름, 열 c 는 Cells[c - 1] 의 Text
        /// </summary>
        public void SetCellText(int row, int col, string text)
        {
            this.AddUndoAndClearRedo();
            if (col == 0)
            {
                this.Rows[row].CommandCell.Text = text;
            }
            else
            {
                this.Rows[row].Cells[col - 1].Text = text;
            }
            this.IsEdited = true;
        }

        /// <summary>지정한 행들을 [cmd, c0..] 배열로 복사</summary>
        public int[][] CopyRows(int[] rowIndexes)
        {
            return rowIndexes.Select(i => this.Rows[i].ToArray()).ToArray();
        }

        /// <summary>복사한 행들을 index 위치에 삽입</summary>
        public void PasteRows(int[][] rowDatas, int index)
        {
            this.AddUndoAndClearRedo();
            this.Rows.InsertRange(index, rowDatas.Select(data => this.NewRow(data)));
            this.IsEdited = true;
        }
        #endregion

        #region Undo & Redo
        /// <summary>Undo List 에 현재 행을 추가하고 Redo List를 초기화 (행 편집 시 내부적으로 자동 처리)</summary>
        public void AddUndoAndClearRedo()
        {
            this.UndoList.AddFirst(this.CopyAllRows());
            // 최대 갯수의 제한
            if (this.UndoList.Count > 100) { this.UndoList.RemoveLast(); }
            this.RedoList.Clear();
        }

        /// <summary>Undo 실행</summary>
        public void Undo()
        {
            if (this.UndoList.Count > 0)
            {
                this.RedoList.AddFirst(this.CopyAllRows());
                this.SetAllRows(this.UndoList.First());
                this.UndoList.RemoveFirst();
                this.IsEdited = true;
            }
        }

        /// <summary>Redo 실행</summary>
        public void Redo()
        {
            if (this.RedoList.Count > 0)
            {
                this.UndoList.AddFirst(this.CopyAllRows());
                this.SetAllRows(this.RedoList.First());
                this.RedoList.RemoveFirst();
                this.IsEdited = true;
            }
        }

        public void ClearQueue()
        {
            this.UndoList.Clear();
            this.RedoList.Clear();
        }

        private int[][] CopyAllRows()
        {
            return this.Rows.Select(row => row.ToArray()).ToArray();
        }

        /// <summary>행 전체를 바꾼다 (Undo List 에 넣지 않음)</summary>
        private void SetAllRows(IEnumerable<int[]> rowDatas)
        {
            this.Rows = rowDatas.Select(data => this.NewRow(data)).ToList();
        }

        private EmdProgramRowData NewRow(int[] data)
        {
            EmdProgramRowData row = new EmdProgramRowData(this.AxisCount);
            row.SetRow(data);
            row.IsEdited = false;
            return row;
        }
        #endregion

        #region File I/O
        /// <summary>EMD 프로그램 파일 읽기 (없는 파일은 무시)</summary>
        public override void ReadProgram(string filePath, string fileName, bool updateAttr = false)
        {
            string fileExt = Path.GetExtension(fileName);
            if (!fileExt.Equals(".xml"))
            {
                throw new Exception("Invalid File extension : " + fileExt);
            }

            var file = new FileInfo(Path.Combine(filePath, fileName));
            if (file.Exists)
            {
                this.LoadXml(XDocument.Load(file.FullName));
                if (updateAttr)
                {
                    this.FileSize = (int)file.Length;
                    this.Date = file.LastWriteTime.ToString(McsProgram.DateFormat);
                }
            }
        }

        /// <summary>EMD 프로그램 파일 저장</summary>
        public override void WriteProgram(string filePath, string fileName, bool updateAttr = false)
        {
            string fileExt = Path.GetExtension(fileName);
            if (!fileExt.Equals(".xml"))
            {
                throw new Exception("Invalid extension : " + fileExt);
            }
            var dir = new DirectoryInfo(filePath);
            if (!dir.Exists)
            {
                dir.Create();
            }
            string fileFullName = Path.Combine(filePath, fileName);
            this.ToXml().Save(fileFullName);
            if (updateAttr)
            {
                var file = new FileInfo(fileFullName);
                this.FileSize = (int)file.Length;
                this.Date = file.LastWriteTime.ToString(McsProgram.DateFormat);
            }
        }

        /// <summary>PC 프로그램을 암호화 하여 저장 (XML 문서를 TextProgram 의 암호화로 저장)</summary>
        public override void WriteEncrProgram(string filePath, string fileName, byte[] key, byte[] iv)
        {
            var text = new TextProgram(this.ProgNo, false) { Text = this.ToXml().ToString() };
            text.WriteEncrProgram(filePath, fileName, key, iv);
            this.FileSize = text.FileSize;
            this.Date = text.Date;
        }

        /// <summary>PC 프로그램을 암호풀어서 읽어 오기 (TextProgram 의 복호화, 없는 파일은 FileNotFoundException)</summary>
        public override void ReadEncrProgram(string filePath, string fileName, byte[] key, byte[] iv)
        {
            var text = new TextProgram(this.ProgNo, false);
            text.ReadEncrProgram(filePath, fileName, key, iv);
            this.LoadXml(XDocument.Parse(text.Text));
            this.FileSize = text.FileSize;
            this.Date = text.Date;
        }

        ///<summary>PC 에 저장되어 있는 프로그램 파일 삭제</summary>
        public override void DeleteProgram(string filePath)
        {
            FileInfo file = new FileInfo(Path.Combine(filePath, this.FileName));
            if (file.Exists)
            {
                file.Delete();
            }
        }

        private XDocument ToXml()
        {
            XElement root = new XElement(xNamespace + "EmdProgram", new XAttribute("No", this.ProgNo.ToString()));
            foreach (var row in this.Rows)
            {
                root.Add(new XElement(xNamespace + "Row", string.Join(",", row.ToArray())));
            }
            return new XDocument(root);
        }

        /// <summary>파일의 행으로 바꾸고 Undo/Redo 를 비운다.</summary>
        private void LoadXml(XDocument doc)
        {
            this.SetAllRows(doc.Root.Elements(xNamespace + "Row")
                .Select(row => row.Value.Split(',').Select(int.Parse).ToArray()));
            this.ClearQueue();
            this.IsEdited = false;
        }
        #endregion

        #region Program Controll
        /// <summary>
        /// Controller 의 행 수와 날짜 읽기 (프로그램을 열고 GetEmdProgramEtc 후 닫는다). 연결 상태는 호출하는 쪽에서 확인한다.
        /// </summary>
        public int ReadProgramInfo(McsCommunicator mcsCommunicator)
        {
            int result = mcsCommunicator.OpenEmdProgram(this.ProgNo);
            if (result == 0)
            {
                result = this.ReadProgramEtc(mcsCommunicator, out _);
                int closeResult = mcsCommunicator.CloseEmdProgram();
                if (result == 0)
                {
                    result = closeResult;
                }
            }
            return result;
        }

        /// <summary>열려 있는 프로그램의 행 수와 날짜</summary>
        private int ReadProgramEtc(McsCommunicator mcsCommunicator, out int rowCount)
        {
            int result = mcsCommunicator.GetEmdProgramEtc(out rowCount, out int date);
            if (result == 0)
            {
                this.Date = DateTime.FromOADate(date).ToString(McsProgram.DateFormat);
            }
            return result;
        }

        /// <summary>Controller 에서 Program 읽기</summary>
        public int ReadProgramFromController(McsCommunicator mcsCommunicator)
        {
            if (mcsCommunicator == null || mcsCommunicator.Connection != McsComStatus.CONNECTED)
            {
                return (int)McsErrorCode.MCS_PRTC_ERROR_INIT_NOT;
            }
            int result = mcsCommunicator.OpenEmdProgram(this.ProgNo);
            if (result != 0)
            {
                return result;
            }

            result = this.ReadProgramEtc(mcsCommunicator, out int rowCount);
            var rowDatas = new List<int[]>();
            for (int i = 0; i < rowCount && result == 0; i++)
            {
                int[] line = new int[(mcsCommunicator.MaxAxisCount + 2) * 3];
                result = mcsCommunicator.ReadEmdProgramLine(line);
                rowDatas.Add(line);
            }
            int closeResult = mcsCommunicator.CloseEmdProgram();

            if (result == 0)
            {
                this.SetAllRows(rowDatas);
                this.ClearQueue();
                this.IsEdited = false;
                result = closeResult;
            }
            return result;
        }

        /// <summary>Controller 에서 Program 읽기</summary>
        public override int ReadProgram(McsCommunicator mcsCommunicator)
        {
            return this.ReadProgramFromController(mcsCommunicator);
        }

        /// <summary>Controller 에 Program 쓰기</summary>
        public override int WriteProgramToController(McsCommunicator mcsCommunicator)
        {
            if (mcsCommunicator == null || mcsCommunicator.Connection != McsComStatus.CONNECTED)
            {
                return (int)McsErrorCode.MCS_PRTC_ERROR_INIT_NOT;
            }
            // 기존 행을 지우고 처음부터 쓴다 (없는 프로그램이면 실패해도 무시).
            mcsCommunicator.DeleteEmdProgram(this.ProgNo);
            int result = mcsCommunicator.OpenEmdProgram(this.ProgNo);
            if (result != 0)
            {
                return result;
            }
            foreach (var row in this.Rows)
            {
                int[] line = new int[mcsCommunicator.MaxAxisCount + 1];
                int[] data = row.ToArray();
                Array.Copy(data, line, Math.Min(data.Length, line.Length));
                result = mcsCommunicator.WriteEmdProgramLine(line);
                if (result != 0)
                {
                    break;
                }
            }
            int closeResult = mcsCommunicator.CloseEmdProgram();
            if (result == 0)
            {
                result = closeResult;
            }
            // TextProgram 과 같이 행을 쓴 후 Comment 를 쓴다.
            if (result == 0)
            {
                result = mcsCommunicator.SetProgramCommentA(this.ProgNo, this.Comment);
            }
            return result;
        }

        ///<summary>Controller 에서 EMD 프로그램 삭제</summary>
        public override int DeleteProgram(McsCommunicator mcsCommunicator)
        {
            return mcsCommunicator.DeleteEmdProgram(this.ProgNo);
        }
        #endregion

        ///<summary>프로그램을 한 행에 한 줄씩 문자열로 리턴</summary>
        public override string GetProgram()
        {
            return string.Join("\n", this.Rows.Select(row => row.ToString()));
        }
    }
}
