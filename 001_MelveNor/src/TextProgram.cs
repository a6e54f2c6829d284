/*
 * Holds a motion or PLC program's source text with a bounded undo/redo history, and moves that
 * text to and from the controller through McsCommunicator, plain text files and AES-encrypted
 * files. Setting Text snapshots the previous text and caret into the undo list and clears redo,
 * while Undo, Redo and the controller read write the _text field directly, so they add no history.
 * Controller methods return MCS error codes: MCS_PRTC_ERROR_INIT_NOT when the communicator is null
 * or not CONNECTED, otherwise the communicator's result. File reads go through the Text setter, so
 * a loaded file becomes one undoable step and marks the program edited.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Security.Cryptography;

namespace MelveNor
{
    /// <summary>Text 프로그램 (모션 / Plc)</summary>
    public class TextProgram : McsProgram
    {
        /// <summary>
        /// Motion programs are named by number and PLC programs by Comment: ProgNo 12 gives
        /// "12.txt", and a PLC program with Comment "Main" gives "Main.txt". The setter discards
        /// its value.
        /// </summary>
        public override string FileName
        {
            get
            {
                if (!this.IsPlc)
                {
                    return this.ProgNo.ToString() + ".txt";
                }
                return Comment + ".txt";
            }
            set
            {
            }
        }

        #region Attribute
        /// <summary>프로그램 내용</summary>
        public string Text
        {
            get { return this._text; }
            // The snapshot is taken before the assignment, so the undo entry holds the old text;
            // AddUndoAndClearRedo keeps at most 100 entries, dropping the oldest. IsEdited becomes
            // true even when the new value equals the old.
            set { this.AddUndoAndClearRedo(); this._text = value; this.IsEdited = true; }
        }
        /// <summary>Plc 프로그램인지 여부</summary>
        public bool IsPlc { get; set; }
        /// <summary>Caret 위치</summary>
        public int CaretPos { get; set; }
        /// <summary>undo 목록</summary>
        protected LinkedList<(string, int)> UndoList = new LinkedList<(string, int)>();
        /// <summary>redo 목록</summary>
        protected LinkedList<(string, int)> RedoList = new LinkedList<(string, int)>();
        public string _fileName = string.Empty;
        private string _text = string.Empty;
        #endregion

        public TextProgram(int progrNo, bool isPlc) : base (progrNo)
        {
            this.IsPlc = isPlc;
        }

        #region Undo & Redo
        /// <summary>Undo List 에 추가하고 Redo List를 초기화 (text set 시 내부적으로 자동 처리)</summary>
        public void AddUndoAndClearRedo()
        {
            // Undo List에 추가
            this.UndoList.AddFirst((this._text, this.CaretPos));
            // 최대 갯수의 제한
            if (this.UndoList.Count > 100) { this.UndoList.RemoveLast(); }
            // Redo List 초기화
            this.RedoList.Clear();
        }

        /// <summary>Undo 실행</summary>
        public void Undo()
        {
            // With an empty undo list nothing changes. The tuple assigns _text rather than Text,
            // because the setter would push another undo entry and clear the redo list being built
            // here.
            if (this.UndoList.Count > 0)
            {
                // 현재 상태 Redo List로 이동
                this.RedoList.AddFirst((this._text, this.CaretPos));
                // Undo List 에서 first의 속성(Text, Caret Position)을 입력, 그리고 first 제거
                (this._text, this.CaretPos) = this.UndoList.First();
                this.UndoList.RemoveFirst();
            }
        }
        /// <summary>Redo 실행</summary>
        public void Redo()
        {
            // This mirrors Undo: the current state goes to the front of the undo list, so
            // alternating Undo and Redo walks back and forth through the same entries.
            if (this.RedoList.Count > 0)
            {
                // 현재 상태 Undo List로 이동
                this.UndoList.AddFirst((this._text, this.CaretPos));
                // Redo List 에서 first의 속성(Text, Caret Position)을 입력, 그리고 first 제거
                (this._text, this.CaretPos) = this.RedoList.First();
                this.RedoList.RemoveFirst();
            }
        }
        #endregion

        #region Program Controll
        /// <summary>Controller 에서 Program 읽기</summary>
        public int ReadProgramFromController(McsCommunicator mcsCommunicator)
        {
            // Zero is MCS_PRTC_ERROR_SUCCESS, so a successful load returns 0.
            int mcsErrorCode = 0;

            if (mcsCommunicator != null && mcsCommunicator.Connection == McsComStatus.CONNECTED)
            {
                // The text arrives through an out argument straight into _text, so no undo entry
                // is made and IsEdited is untouched; an out parameter must be assigned, so _text
                // is replaced whenever the call returns, whatever code it gives.
                mcsErrorCode = mcsCommunicator.LoadProgram(this.ProgNo, out this._text);
            }
            else
            {
                return (int)McsErrorCode.MCS_PRTC_ERROR_INIT_NOT;
            }
            return mcsErrorCode;
        }

        /// <summary>Plc 프로그램 컴파일</summary>
        public int CompileProgram(McsCommunicator mcsCommunicator)
        {
            int mcsErrorCode = 0;

            if (mcsCommunicator != null && mcsCommunicator.Connection == McsComStatus.CONNECTED)
            {
                // Only the program number is sent; the local Text is not transferred by this call.
                mcsErrorCode = mcsCommunicator.CompilePlcProgram(this.ProgNo);
            }
            else
            {
                return (int)McsErrorCode.MCS_PRTC_ERROR_INIT_NOT;
            }
            return mcsErrorCode;
        }

        /// <summary>Controller 에 Program 쓰기</summary>
        /// <param name="mcsCommunicator">MCS Communicator</param>
        public override int WriteProgramToController(McsCommunicator mcsCommunicator)
        {
            int mcsErrorCode = 0;

            if (mcsCommunicator != null && mcsCommunicator.Connection == McsComStatus.CONNECTED)
            {
                // The comment is written only after the text is saved successfully and never for
                // the Int (252) or Scan (254) programs; for ProgNo 254 the save result is returned
                // as is. A failing comment write replaces the save's success code.
                mcsErrorCode = mcsCommunicator.SaveProgramA(this.ProgNo, this._text);
                if (mcsErrorCode == (int)McsErrorCode.MCS_PRTC_ERROR_SUCCESS
                    && this.ProgNo != (int)PlcProgNo.Int && this.ProgNo != (int)PlcProgNo.Scan)
                {
                    mcsErrorCode = mcsCommunicator.SetProgramCommentA(this.ProgNo, this.Comment);
                }
            }
            else
            {
                return (int)McsErrorCode.MCS_PRTC_ERROR_INIT_NOT;
            }
            return mcsErrorCode;
        }
        #endregion

        #region File I/O
        /// <summary>Text 프로그램 저장</summary>
        public override void WriteProgram(string filePath, string fileName, bool updateAttr = false)
        {
            string fileExt = Path.GetExtension(fileName);
            string fileFullName = Path.Combine(filePath, fileName);
            // string.Equals is ordinal and case-sensitive, so "5.TXT" or a name with no extension
            // throws.
            if (fileExt.Equals(".txt") || fileExt.Equals(".plc") || fileExt.Equals(".mc"))
            {
                var dir = new System.IO.DirectoryInfo(filePath);
                if (!dir.Exists)
                {
                    dir.Create();
                }
                // File.CreateText overwrites an existing file and writes UTF-8.
                StreamWriter sw = System.IO.File.CreateText(fileFullName);
                sw.Write(this.Text);
                sw.Close();
            }
            else
            {
                throw new Exception("Invalid extension : " + fileExt);
            }
        }

        public override void WriteEncrProgram(string filePath, string fileName, byte[] key, byte[] iv)
        {
            var dir = new System.IO.DirectoryInfo(filePath);
            if (!dir.Exists)
            {
                dir.Create();
            }
            // Assigning a Key or IV whose length AES does not accept (16, 24 or 32 bytes for the
            // key, 16 for the IV) throws CryptographicException. Aes.Create defaults to CBC with
            // PKCS7 padding.
            using (Aes aes = Aes.Create())
            {
                //CreateEncryptor 메서드로 ICryptoTransform 개체를 만든다.
                aes.Key = key;
                aes.IV = iv;

                using (FileStream fs = File.Create(Path.Combine(filePath, fileName)))
                {
                    using (CryptoStream fsEncrypt = new CryptoStream(fs, aes.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        using (StreamWriter streamWriter = new StreamWriter(fsEncrypt))
                        {
                            streamWriter.Write(Text);
                        }
                    }
                }
            }
            // The nested usings have closed by now, so the CryptoStream has written its final
            // padded block and the length is final. FileSize is the encrypted size, a multiple of
            // 16: 20 bytes of text are stored as 32.
            var file = new System.IO.FileInfo(Path.Combine(filePath, fileName));
            this.FileSize = (int)file.Length;
            this.Date = file.LastWriteTime.ToString(McsProgram.DateFormat);
        }

        /// <summary>Controller 에서 Program 읽기</summary>
        public override int ReadProgram(McsCommunicator mcsCommunicator)
        {
            return this.ReadProgramFromController(mcsCommunicator);
        }

        /// <summary>Text 프로그램 읽기</summary>
        public override void ReadProgram(string filePath, string fileName, bool updateAttr)
        {
            string fileExt = Path.GetExtension(fileName);
            string fileFullName = Path.Combine(filePath, fileName);

            if (fileExt.Equals(".txt") || fileExt.Equals(".plc") || fileExt.Equals(".mc"))
            {
                var file = new System.IO.FileInfo(fileFullName);

                if (file.Exists)
                {
                    // The whole file is read as UTF-8 and assigned through Text, recording an undo
                    // entry. A missing file leaves the program unchanged without an error.
                    StreamReader sr = new StreamReader(file.OpenRead(), Encoding.UTF8);
                    this.Text = sr.ReadToEnd();
                    sr.Close();

                    // The attributes are refreshed only when asked; the read itself does not
                    // depend on this flag.
                    if (updateAttr)
                    {
                        this.FileSize = (int)file.Length;
                        this.Date = file.LastWriteTime.ToString(McsProgram.DateFormat);
                    }
                }
            }
            else
            {
                throw new Exception("Invalid File extension : " + fileExt);
            }
        }

        public override void ReadEncrProgram(string filePath, string fileName, byte[] key, byte[] iv)
        {
            var file = new System.IO.FileInfo(Path.Combine(filePath, fileName));
            if (file.Exists)
            {
                using (Aes aes = Aes.Create())
                {
                    //CreateDecryptor 메서드로 ICryptoTransform 개체 
                    aes.Key = key;
                    aes.IV = iv;

                    // Decryption needs the same key and IV used by WriteEncrProgram; the decrypted
                    // text is assigned through Text, so it is undoable like a plain read.
                    using (FileStream fs = file.OpenRead())
                    {
                        using (CryptoStream fsDecrypt = new CryptoStream(fs, aes.CreateDecryptor(), CryptoStreamMode.Read))
                        {
                            using (StreamReader streamReader = new StreamReader(fsDecrypt))
                            {
                                this.Text = streamReader.ReadToEnd();
                            }
                        }
                    }
                }
                // FileSize is the encrypted file's length, not the length of the decrypted text.
                this.FileSize = (int)file.Length;
                this.Date = file.LastWriteTime.ToString(McsProgram.DateFormat);
            }
            else
            {
                throw new FileNotFoundException(file.FullName + " not exist");
            }
        }
        #endregion

        #region Program Delete
        /// <summary>
        /// After clearing, Undo and Redo do nothing until Text is set again.
        /// </summary>
        public void ClearQueue()
        {
            this.UndoList.Clear();
            this.RedoList.Clear();
        }

        ///<summary>
        ///<para>PC 에 저장되어 있는 프로그램 파일 삭제</para>
        ///</summary>
        ///<param name="filePath">파일이 저장되어 있는 경로</param>
        public override void DeleteProgram(string filePath)
        {
            int progNum = this.ProgNo;
            // 252 and 254 are the PlcProgNo Int and Scan numbers; other PLC numbers can be
            // deleted. The file name is built from ProgNo whatever IsPlc is, and a missing file is
            // not an error.
            if (progNum == 252 || progNum == 254)
            {
                throw new Exception("Plc program can not be removed");
            }
            FileInfo file = new FileInfo(Path.Combine(filePath, string.Format("{0}.txt", this.ProgNo)));
            if (file.Exists)
            {
                file.Delete();
            }
        }

        ///<summary>
        ///<para>Controller 에서 모션 프로그램 삭제</para>
        ///</summary>
        ///<param name="mcsCommunicator">McsCommunicator 자료구조</param>
        ///<return>return 값은 반드시 MSC_ERROR 코드 값이어야 한다.</return>
        public override int DeleteProgram(McsCommunicator mcsCommunicator)
        {
            // The guard throws before any communication. The connection is not checked here, so
            // the caller must pass a non-null communicator; the controller's code is returned
            // unchanged.
            if (this.ProgNo == (int)PlcProgNo.Int || this.ProgNo == (int)PlcProgNo.Scan)
            {
                throw new Exception("Plc Program Delete");
            }
            return mcsCommunicator.DeleteProgram(this.ProgNo);
        }

        #endregion

        ///<summary>
        ///<para>프로그램을 문자열 소스로 리턴</para>
        ///</summary>
        public override string GetProgram()
        {
            // Returns the current in-memory text, including edits not yet saved to file or
            // controller.
            return Text;
        }
    }
}
