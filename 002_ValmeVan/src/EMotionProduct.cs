/*
 * Loads a four-level product catalogue from an XML file into the Products list: main types, middle
 * types, products, and numbered SwType entries. It also answers lookups against that catalogue,
 * either by list position or by decoding a packed integer product ID. Both constructors settle on
 * a config directory and call UpdateProductFromFile. That method returns without touching Products
 * when the folder or file is missing; otherwise it clears the old tree and rebuilds it from every
 * EmotionProduct element. The position getters walk the lists with counters, while the ID getters
 * cut a BitSize-wide field at BitIndex out of the ID at each level and compare it with that
 * level's Id. DirectoryCopy is a separate recursive folder copy helper.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml;

namespace ValmeVan
{
    /// <summary>
    /// 프로덕트 정보 정의 클래스.
    /// </summary>
    public class EMotionProduct
    {
        /// <summary>
        /// 제품 종류에 대한 구조체.
        /// </summary>
        public struct MainType
        {
            /// <summary>
            /// 제품 종류 이름
            /// </summary>
            public string Title;
            /// <summary>
            /// 제품 종류에 대한 묘사
            /// </summary>
            public string Desc;
            /// <summary>
            /// 해당 비트의 자리 인덱스
            /// </summary>
            public int BitIndex;
            /// <summary>
            /// 해당 비트의 범위
            /// </summary>
            public int BitSize;
            /// <summary>
            /// 해당 비트의 값
            /// </summary>
            public int Id;
            /// <summary>
            /// 서브 제품의 종류
            /// </summary>
            public List<MiddleType> MiddleTypes;
        }
        /// <summary>
        /// 서브 제품 종류에 대한 구조체.
        /// </summary>
        public struct MiddleType
        {
            /// <summary>
            /// 서브 제품 종류 이름
            /// </summary>
            public string Title;
            /// <summary>
            /// 서브 제품 종류에 대한 묘사
            /// </summary>
            public string Desc;
            /// <summary>
            /// 해당 비트의 자리 인덱스
            /// </summary>
            public int BitIndex;
            /// <summary>
            /// 해당 비트의 범위
            /// </summary>
            public int BitSize;
            /// <summary>
            /// 해당 비트의 값
            /// </summary>
            public int Id;
            /// <summary>
            /// 제품들의 정보들
            /// </summary>
            public List<ProductInfo> ProductList;
        }
        /// <summary>
        /// 제품 정보에 관련된 구조체.
        /// </summary>
        public struct ProductInfo
        {
            /// <summary>
            /// 제품 이름
            /// </summary>
            public string Title;
            /// <summary>
            /// 제품 설명
            /// </summary>
            public string Desc;
            /// <summary>
            /// 해당 비트의 자리 인덱스
            /// </summary>
            public int BitIndex;
            /// <summary>
            /// 해당 비트의 범위
            /// </summary>
            public int BitSize;
            /// <summary>
            /// 해당 비트의 값
            /// </summary>
            public int Id;
            /// <summary>
            /// 부스터 여부
            /// </summary>
            public bool IsBoostConverter;
            /// <summary>
            /// 제품의 축 수
            /// </summary>
            public int AxisCount;
            /// <summary>
            /// 제품의 모터 개수
            /// </summary>
            public int MotorSize;
            /// <summary>
            /// 제품의 하드웨어 입력 개수
            /// </summary>
            public int InputCount;
            /// <summary>
            /// 제품의 하드웨어 출력 개수
            /// </summary>
            public int OutputCount;
            /// <summary>
            /// 제품의 하드웨어 인터록 입력 개수
            /// </summary>
            public int StoInputCount;
            /// <summary>
            /// 제품의 하드웨어 인터록 출력 개수
            /// </summary>
            public int StoOutputCount;
            /// <summary>
            /// 프로젝트 템플릿 종류
            /// </summary>
            public List<SwType> SwTypeList;
        }
        /// <summary>
        /// 제품의 프로젝트 종류.
        /// </summary>
        public struct SwType
        {
            /// <summary>
            /// SwType 숫자.
            /// </summary>
            public int Number;
            /// <summary>
            /// 프로젝트 종류 설명
            /// </summary>
            public string Desc;
            /// <summary>
            /// 데이터 저장 경로
            /// </summary>
            public string File;
        }
        /// <summary>
        /// 전체 EMotion 제품 정보 리스트.
        /// </summary>
        public List<MainType> Products
        {
            // Starts as an empty list so ClearProductList and the getters can iterate it before
            // any file has been loaded. UpdateProductFromFile fills this same list in place rather
            // than assigning a new one.
            get; protected set;
        } = new List<MainType>();
        /// <summary>
        /// <para>기본값 : 어플리케이션의 경로 + \Config\ + 어플리케이션 이름 \</para>
        /// <para>값 변경시 UpdateProductFromFile(DefaultConfigFilePath, InfoFileName);를 사용하실 수 있습니다.</para>
        /// <para>최초 실행 파일의 이름과 디폴트 설정의 파일 디렉토리를 통해 초기 셋팅.</para>
        /// </summary>
        public string DefaultConfigFilePath
        {
            // Built from the process's current directory at construction time, not from the
            // assembly's location. It ends in a separator because UpdateProductFromFile joins it
            // to the file name by plain string concatenation, e.g. "/app/Config/App/" +
            // "ProductInfo.xml".
            get; protected set;
        } = Path.Combine(Directory.GetCurrentDirectory(), "Config", Assembly.GetExecutingAssembly().GetName().Name) + Path.DirectorySeparatorChar;
        /// <summary>
        /// <para>기본값 : ProductInfo.xml</para>
        /// <para>값 변경시 UpdateProductFromFile(DefaultConfigFilePath, InfoFileName);를 사용하실 수 있습니다.</para>
        /// <para>일반적으로 프로덕트 정보 파일의 이름은 EMotionProject에서 제공하는 파일 명으로 제한함.</para>
        /// </summary>
        public string InfoFileName
        {
            // Both constructors read this before any subclass constructor body can run, so the
            // initial load in this class uses "ProductInfo.xml".
            get; protected set;
        } = "ProductInfo.xml";
        /// <summary>
        /// 기본 생성자 함수.
        /// </summary>
        public EMotionProduct()
        {
            // Loads at once. A missing config folder or file leaves Products empty instead of
            // throwing, but malformed XML or a non-numeric decimal field throws out of the
            // constructor.
            UpdateProductFromFile(DefaultConfigFilePath, InfoFileName);
        }
        /// <summary>
        /// 추가 생성자 함수.
        /// </summary>
        /// <param name="configPath">사용할 프로덕트 정보의 설정 파일의 위치.</param>
        public EMotionProduct(string configPath)
        {
            // configPath must end with a directory separator, since it is concatenated directly
            // with InfoFileName: "/data/cfg" would make the load look for
            // "/data/cfgProductInfo.xml".
            this.DefaultConfigFilePath = configPath;
            UpdateProductFromFile(DefaultConfigFilePath, InfoFileName);
        }

        /// <summary>
        /// 폴더 복사 메서드.
        /// </summary>
        /// <param name="sourceDirName"></param>
        /// <param name="destDirName"></param>
        /// <param name="copySubDirs"></param>
        protected void DirectoryCopy(string sourceDirName, string destDirName, bool copySubDirs)
        {
            // Get the subdirectories for the specified directory.
            DirectoryInfo srcDir = new DirectoryInfo(sourceDirName);

            // Throws before anything is created at the destination when the source folder is
            // missing.
            if (!srcDir.Exists)
            {
                throw new DirectoryNotFoundException("Source directory does not exist or could not be found: " + sourceDirName);
            }

            // Listed before the destination is created, so a destination placed directly inside
            // the source is not among the folders recursed into at this level.
            DirectoryInfo[] dirs = srcDir.GetDirectories();
            // If the destination directory doesn't exist, create it.       
            if (!Directory.Exists(destDirName))
            {
                Directory.CreateDirectory(destDirName);
            }

            // Get the files in the directory and copy them to the new location.
            FileInfo[] files = srcDir.GetFiles();
            foreach (FileInfo file in files)
            {
                string temppath = System.IO.Path.Combine(destDirName, file.Name);
                // The true argument overwrites a same-named file already at the destination.
                file.CopyTo(temppath, true);
            }

            // If copying subdirectories, copy them and their contents to new location.
            if (copySubDirs)
            {
                foreach (DirectoryInfo subDir in dirs)
                {
                    string temppath = System.IO.Path.Combine(destDirName, subDir.Name);
                    // copySubDirs is passed down unchanged, so true copies the whole tree and
                    // false copies only the top folder's files.
                    DirectoryCopy(subDir.FullName, temppath, copySubDirs);
                }
            }
        }

        /// <summary>
        /// 프로덕트 구성 목록을 리셋시키는 메서드.
        /// </summary>
        protected void ClearProductList()
        {
            // The structs are value copies, but their list fields are shared references. Clearing
            // the nested lists therefore also empties them for any caller still holding a
            // MainType, MiddleType or ProductInfo returned by the getters.
            foreach (var mainType in Products)
            {
                foreach (var middleType in mainType.MiddleTypes)
                {
                    foreach (var productInfo in middleType.ProductList)
                    {
                        if (productInfo.SwTypeList != null)
                        {
                            productInfo.SwTypeList.Clear();
                        }
                    }

                    if (middleType.ProductList != null)
                    {
                        middleType.ProductList.Clear();
                    }
                }

                if (mainType.MiddleTypes != null)
                {
                    mainType.MiddleTypes.Clear();
                }
            }
            Products.Clear();
        }
        /// <summary>
        /// 프로덕트 구성 정보 파일을 가지고 멤버를 갱신하는 메서드.
        /// </summary>
        /// <param name="filePath">파일 경로</param>
        /// <param name="fileName">파일 이름</param>
        protected void UpdateProductFromFile(string filePath, string fileName)
        {
            // Both existence checks return before ClearProductList, so a missing folder or file
            // keeps whatever catalogue was loaded before. Exceptions from invalid paths are passed
            // to Logger.WriteLog with 3u and also leave Products untouched.
            try
            {
                DirectoryInfo dInfo = new DirectoryInfo(filePath);

                if (!dInfo.Exists)
                {
                    return;
                }
            }
            catch (Exception exM)
            {
                Logger.WriteLog("EMotionProduct update product from file", exM.Message, 3u);
                return;
            }
            try
            {
                // The full path is a plain concatenation, so filePath must already end with a
                // separator.
                FileInfo fInfo = new FileInfo(filePath + fileName);

                if (!fInfo.Exists)
                {
                    return;
                }
            }
            catch (Exception exM)
            {
                Logger.WriteLog("EMotionProduct update product from file", exM.Message, 3u);
                return;
            }

            // Clearing happens only once both checks pass, and before parsing. If Load or a later
            // Convert.ToInt32 throws, Products is left empty or holding only the main entries
            // completed so far.
            ClearProductList();

            XmlDocument xmlDoc = new XmlDocument();
            // Not inside a try block, so malformed XML propagates to the caller, including the
            // constructors.
            xmlDoc.Load(filePath + fileName);
            // Every EmotionProduct element anywhere in the document contributes, so several such
            // elements are merged into one Products list in document order.
            XmlNodeList emotionNodeList = xmlDoc.GetElementsByTagName("EmotionProduct");
            foreach (XmlNode emotionNode in emotionNodeList)
            {
                foreach (XmlNode productNode in emotionNode.ChildNodes)
                {
                    // Container levels are matched with Contains, so any child whose name includes
                    // Main (Main1, MainType) becomes a MainType. The same applies to Middle,
                    // Product and SwType below, while leaf fields such as Title need exact,
                    // case-sensitive names.
                    if (productNode.Name.Contains("Main"))
                    {
                        MainType mainType = new MainType();
                        // Each new entry gets its own list before its children are read, so
                        // entries built here never have a null list for ClearProductList or the
                        // getters to trip on.
                        mainType.MiddleTypes = new List<MiddleType>();

                        foreach (XmlNode productInfoNode in productNode.ChildNodes)
                        {
                            if (productInfoNode.Name.Equals("Title"))
                            {
                                mainType.Title = productInfoNode.InnerText;
                            }
                            else if (productInfoNode.Name.Equals("Description"))
                            {
                                mainType.Desc = productInfoNode.InnerText;
                            }
                            else if (productInfoNode.Name.Equals("BitIndex"))
                            {
                                // Parsed as decimal. Empty or non-numeric text throws
                                // FormatException and aborts the rest of the load.
                                mainType.BitIndex = System.Convert.ToInt32(productInfoNode.InnerText);
                            }
                            else if (productInfoNode.Name.Equals("BitSize"))
                            {
                                mainType.BitSize = System.Convert.ToInt32(productInfoNode.InnerText);
                            }
                            else if (productInfoNode.Name.Equals("Identifier"))
                            {
                                int id = 0;
                                // Identifier is read as hexadecimal, unlike BitIndex and BitSize:
                                // "1A" gives 26, and a "0x" prefix is not accepted. A value that
                                // fails to parse is skipped, leaving Id at 0 unless an earlier
                                // Identifier set it, so it does not abort the load.
                                bool res = Int32.TryParse(productInfoNode.InnerText, System.Globalization.NumberStyles.HexNumber, null, out id);
                                if (res)
                                {
                                    mainType.Id = id;
                                }
                            }
                            else if (productInfoNode.Name.Contains("Middle"))
                            {
                                // Uses the same field rules as the main level: decimal BitIndex
                                // and BitSize, hexadecimal Identifier.
                                MiddleType middleType = new MiddleType();
                                middleType.ProductList = new List<ProductInfo>();

                                foreach (XmlNode productLeafNode in productInfoNode.ChildNodes)
                                {
                                    if (productLeafNode.Name.Equals("Title"))
                                    {
                                        middleType.Title = productLeafNode.InnerText;
                                    }
                                    else if (productLeafNode.Name.Equals("Description"))
                                    {
                                        middleType.Desc = productLeafNode.InnerText;
                                    }
                                    else if (productLeafNode.Name.Equals("BitIndex"))
                                    {
                                        middleType.BitIndex = System.Convert.ToInt32(productLeafNode.InnerText);
                                    }
                                    else if (productLeafNode.Name.Equals("BitSize"))
                                    {
                                        middleType.BitSize = System.Convert.ToInt32(productLeafNode.InnerText);
                                    }
                                    else if (productLeafNode.Name.Equals("Identifier"))
                                    {
                                        int id = 0;
                                        bool res = Int32.TryParse(productLeafNode.InnerText, System.Globalization.NumberStyles.HexNumber, null, out id);
                                        if (res)
                                        {
                                            middleType.Id = id;
                                        }
                                    }
                                    else if (productLeafNode.Name.Contains("Product"))
                                    {
                                        // Uses the same Title, Description, bit-field and
                                        // Identifier rules as the outer levels, plus the hardware
                                        // counts and SwType children.
                                        ProductInfo productInfo = new ProductInfo();
                                        productInfo.SwTypeList = new List<SwType>();

                                        foreach (XmlNode productInfoLeafNode in productLeafNode.ChildNodes)
                                        {
                                            if (productInfoLeafNode.Name.Equals("Title"))
                                            {
                                                productInfo.Title = productInfoLeafNode.InnerText;
                                            }
                                            else if (productInfoLeafNode.Name.Equals("Description"))
                                            {
                                                productInfo.Desc = productInfoLeafNode.InnerText;
                                            }
                                            else if (productInfoLeafNode.Name.Equals("BitIndex"))
                                            {
                                                productInfo.BitIndex = System.Convert.ToInt32(productInfoLeafNode.InnerText);
                                            }
                                            else if (productInfoLeafNode.Name.Equals("BitSize"))
                                            {
                                                productInfo.BitSize = System.Convert.ToInt32(productInfoLeafNode.InnerText);
                                            }
                                            else if (productInfoLeafNode.Name.Equals("Identifier"))
                                            {
                                                int id = 0;
                                                bool res = Int32.TryParse(productInfoLeafNode.InnerText, System.Globalization.NumberStyles.HexNumber, null, out id);
                                                if (res)
                                                {
                                                    productInfo.Id = id;
                                                }
                                            }
                                            else if (productInfoLeafNode.Name.Equals("Boost"))
                                            {
                                                // Exact, case-sensitive comparison: only the text
                                                // True sets the flag, so true, TRUE or 1 all give
                                                // false.
                                                if (productInfoLeafNode.InnerText.Equals("True"))
                                                {
                                                    productInfo.IsBoostConverter = true;
                                                }
                                                else
                                                {
                                                    productInfo.IsBoostConverter = false;
                                                }
                                            }
                                            else if (productInfoLeafNode.Name.Equals("Axis"))
                                            {
                                                productInfo.AxisCount = System.Convert.ToInt32(productInfoLeafNode.InnerText);
                                            }
                                            else if (productInfoLeafNode.Name.Equals("MotorSize"))
                                            {
                                                productInfo.MotorSize = System.Convert.ToInt32(productInfoLeafNode.InnerText);
                                            }
                                            else if (productInfoLeafNode.Name.Equals("Input"))
                                            {
                                                productInfo.InputCount = System.Convert.ToInt32(productInfoLeafNode.InnerText);
                                            }
                                            else if (productInfoLeafNode.Name.Equals("Output"))
                                            {
                                                productInfo.OutputCount = System.Convert.ToInt32(productInfoLeafNode.InnerText);
                                            }
                                            else if (productInfoLeafNode.Name.Equals("StoInput"))
                                            {
                                                productInfo.StoInputCount = System.Convert.ToInt32(productInfoLeafNode.InnerText);
                                            }
                                            else if (productInfoLeafNode.Name.Equals("StoOutput"))
                                            {
                                                productInfo.StoOutputCount = System.Convert.ToInt32(productInfoLeafNode.InnerText);
                                            }
                                            else if (productInfoLeafNode.Name.Contains("SwType"))
                                            {
                                                SwType swType = new SwType();
                                                // The number comes from the element name, not its
                                                // content: SwType3 gives Number 3. The name must
                                                // begin with SwType, because everything after its
                                                // first six characters is parsed. A bare SwType
                                                // parses an empty string, which throws.
                                                swType.Number = System.Convert.ToInt32(productInfoLeafNode.Name.Substring("SwType".Length));
                                                foreach (XmlNode swTypeChild in productInfoLeafNode.ChildNodes)
                                                {
                                                    if (swTypeChild.Name.Equals("Description"))
                                                    {
                                                        swType.Desc = swTypeChild.InnerText;
                                                    }
                                                    else if (swTypeChild.Name.Equals("File"))
                                                    {
                                                        swType.File = swTypeChild.InnerText;
                                                    }
                                                }
                                                // Added even if Description or File is absent, in
                                                // which case those fields stay null.
                                                productInfo.SwTypeList.Add(swType);
                                            }
                                        }
                                        // Each entry is appended only after all its children are
                                        // read. The structs are values, so adding one earlier
                                        // would store a copy missing any scalar fields that appear
                                        // later in the XML.
                                        middleType.ProductList.Add(productInfo);
                                    }
                                }
                                mainType.MiddleTypes.Add(middleType);
                            }
                        }
                        // Products keeps XML order, which is the order the index-based getters
                        // count in.
                        Products.Add(mainType);
                    }
                }
            }
        }

        /// <summary>
        /// 주어진 ProductInfo 구조체를 기초로 채운 구조체를 생성하는 메서드.
        /// </summary>
        /// <returns></returns>
        public static ProductInfo GetDefaultProductInfo()
        {
            // Unlike new ProductInfo(), which leaves the strings and SwTypeList null, this returns
            // empty strings and an empty list. Callers can use them without null checks.
            ProductInfo productInfo = new ProductInfo();

            productInfo.Title = "";
            productInfo.Desc = "";

            productInfo.BitIndex = 0;
            productInfo.BitSize = 0;
            productInfo.Id = 0;

            productInfo.IsBoostConverter = false;
            productInfo.AxisCount = 2;
            productInfo.MotorSize = 0;

            productInfo.InputCount = 4;
            productInfo.OutputCount = 2;
            productInfo.StoInputCount = 2;
            productInfo.StoOutputCount = 1;

            // A new list is made on every call, so SwType entries added to one default are not
            // shared with another.
            productInfo.SwTypeList = new List<SwType>();

            return productInfo;
        }

        /// <summary>
        /// 주어진 대분류 인덱스의 MainType를 탐색하는 메서드.
        /// </summary>
        /// <param name="mainTypeIndex">전체 리스트상의 대분류 인덱스.</param>
        /// <param name="mainType">얻어낼 정보의 구조체.</param>
        /// <returns></returns>
        public bool GetMainType(int mainTypeIndex, ref MainType mainType)
        {
            // Walks Products with a counter instead of indexing. A negative or too-large index
            // returns false and leaves mainType as the caller passed it, instead of throwing.
            bool bFind = false;
            int currIndex = 0;

            foreach (var mainProduct in Products)
            {
                if (currIndex == mainTypeIndex)
                {
                    // Copies the struct; its MiddleTypes field still refers to the same list held
                    // in Products.
                    mainType = mainProduct;
                    bFind = true;
                    break;
                }
                currIndex++;
            }

            return bFind;
        }
        /// <summary>
        /// 주어진 대분류, 중분류의 인덱스의 MainType, MiddleType를 탐색하는 메서드.
        /// </summary>
        /// <param name="mainTypeIndex">전체 리스트 상의 대분류 인덱스.</param>
        /// <param name="middleTypeIndex">전체 리스트 상의 중분류 인덱스.</param>
        /// <param name="middleType">MiddleType 구조체.</param>
        /// <returns></returns>
        public bool GetMiddleType(int mainTypeIndex, int middleTypeIndex, ref MiddleType middleType)
        {
            bool bFind = false;
            int currMainTypeIndex = 0;
            int currMiddleTypeIndex = 0;

            foreach (var mainProduct in Products)
            {
                // Only the requested main entry's middle list is searched. If the middle index is
                // out of range there, the outer loop keeps counting, but no later entry can match,
                // so it runs to the end and returns false.
                if (currMainTypeIndex == mainTypeIndex)
                {
                    currMiddleTypeIndex = 0;
                    foreach (var middleProduct in mainProduct.MiddleTypes)
                    {
                        if (middleTypeIndex == currMiddleTypeIndex)
                        {
                            middleType = middleProduct;
                            bFind = true;

                            break;
                        }
                        currMiddleTypeIndex++;
                    }
                }

                // Needed because the inner break only leaves the middle loop. Without it the walk
                // would continue through the remaining main entries.
                if (bFind)
                {
                    break;
                }
                currMainTypeIndex++;
            }

            return bFind;
        }
        /// <summary>
        /// 주어진 대분류, 중분류, 제품의 인덱스를 가진 MaiType, MiddleType, ProductInfo 구조체를 탐색하는 메서드.
        /// </summary>
        /// <param name="mainTypeIndex">전체 리스트 상의 대분류 인덱스.</param>
        /// <param name="middleTypeIndex">전체 리스트 상의 중분류 인덱스.</param>
        /// <param name="productInfoIndex">전체 리스트 상의 제품 인덱스.</param>
        /// <param name="productInfo">ProductInfo 구조체.</param>
        /// <returns></returns>
        public bool GetProductInfo(int mainTypeIndex, int middleTypeIndex, int productInfoIndex, ref ProductInfo productInfo)
        {
            bool bFind = false;

            int currMainTypeIndex = 0;
            int currMiddleTypeIndex = 0;
            int currProductIndex = 0;

            foreach (var mainProduct in Products)
            {
                // Positions are zero-based and per level: (1, 0, 2) selects the third product of
                // the first middle entry of the second main entry.
                if (currMainTypeIndex == mainTypeIndex)
                {
                    currMiddleTypeIndex = 0;
                    foreach (var middleProduct in mainProduct.MiddleTypes)
                    {
                        if (middleTypeIndex == currMiddleTypeIndex)
                        {
                            currProductIndex = 0;
                            foreach (var product in middleProduct.ProductList)
                            {
                                if (productInfoIndex == currProductIndex)
                                {
                                    productInfo = product;
                                    bFind = true;

                                    break;
                                }
                                currProductIndex++;
                            }

                            // Leaves the middle loop after the requested middle entry whether or
                            // not the product index was in range. A miss then falls through the
                            // remaining main entries and returns false.
                            break;
                        }
                        currMiddleTypeIndex++;
                    }
                }
                if (bFind)
                {
                    break;
                }

                currMainTypeIndex++;
            }

            return bFind;
        }
        /// <summary>
        /// 프로덕트 ID를 통해 프로덕트 정보 구조체를 얻어내는 메서드.
        /// </summary>
        /// <param name="productId">프로덕트 ID.</param>
        /// <param name="productInfo">제품 정보를 가진 구조체</param>
        /// <returns></returns>
        public bool GetProductInfo(int productId, ref ProductInfo productInfo)
        {
            // productInfo is changed only on success; on false it keeps the value the caller
            // passed in.
            bool bFind = false;
            int mask = 0;

            foreach (var mainProduct in Products)
            {
                // mask has the low BitSize bits set: BitSize 4 gives 2^4 - 1 = 15. Shifting it to
                // BitIndex, ANDing with the ID and shifting back extracts that field. For ID
                // 0x1234, BitIndex 8 and BitSize 4 the result is (0x1234 & 0xF00) >> 8 = 2, which
                // must equal Id. BitSize 0 gives mask 0, so the field reads 0 and matches only Id
                // 0.
                mask = (int)Math.Pow(2, mainProduct.BitSize) - 1;
                if (((productId & (mask << (mainProduct.BitIndex))) >> (mainProduct.BitIndex)) == mainProduct.Id)
                {
                    // A main entry whose field matches but holds no matching middle entry or
                    // product does not end the search. Later main entries with the same field
                    // value are still tried, and the first full match in XML order wins.
                    foreach (var middleProduct in mainProduct.MiddleTypes)
                    {
                        mask = (int)Math.Pow(2, middleProduct.BitSize) - 1;
                        if (((productId & (mask << (middleProduct.BitIndex))) >> (middleProduct.BitIndex)) == middleProduct.Id)
                        {
                            foreach (var product in middleProduct.ProductList)
                            {
                                mask = (int)Math.Pow(2, product.BitSize) - 1;
                                // Each product is tested only on its own BitIndex and BitSize
                                // field, so the first product in list order whose field matches is
                                // returned even if others also match.
                                if (((productId & (mask << (product.BitIndex))) >> (product.BitIndex)) == product.Id)
                                {
                                    productInfo = product;
                                    bFind = true;
                                    break;
                                }
                            }
                        }
                        if (bFind)
                        {
                            break;
                        }
                    }
                }
                if (bFind)
                {
                    break;
                }
            }

            return bFind;
        }

        /// <summary>
        /// 프로덕트 ID와 OsNumber를 통해 프로젝트 타입을 얻어내는 메서드.
        /// </summary>
        /// <param name="productId"></param>
        /// <param name="osNumber"></param>
        /// <param name="swType"></param>
        /// <returns></returns>
        public bool GetSwType(int productId, int osNumber, ref SwType swType)
        {
            // Decodes productId exactly as GetProductInfo(int, ref ProductInfo) does, then looks
            // in the matched product's SwTypeList for an entry whose Number equals osNumber.
            bool bFind = false;
            int mask = 0;

            foreach (var mainProduct in Products)
            {
                mask = (int)Math.Pow(2, mainProduct.BitSize) - 1;
                if (((productId & (mask << (mainProduct.BitIndex))) >> (mainProduct.BitIndex)) == mainProduct.Id)
                {
                    foreach (var middleProduct in mainProduct.MiddleTypes)
                    {
                        mask = (int)Math.Pow(2, middleProduct.BitSize) - 1;
                        if (((productId & (mask << (middleProduct.BitIndex))) >> (middleProduct.BitIndex)) == middleProduct.Id)
                        {
                            foreach (var product in middleProduct.ProductList)
                            {
                                mask = (int)Math.Pow(2, product.BitSize) - 1;
                                if (((productId & (mask << (product.BitIndex))) >> (product.BitIndex)) == product.Id)
                                {
                                    // A product whose fields match but whose list lacks osNumber
                                    // does not stop the search. A later product, middle or main
                                    // entry decoding to the same fields can still supply the
                                    // SwType.
                                    foreach (var swProduct in product.SwTypeList)
                                    {
                                        if (swProduct.Number == osNumber)
                                        {
                                            // swType is assigned only on success and is a copy of
                                            // the stored entry.
                                            swType = swProduct;
                                            bFind = true;
                                            break;
                                        }
                                    }
                                }
                                if (bFind)
                                {
                                    break;
                                }
                            }
                        }
                        if (bFind)
                        {
                            break;
                        }
                    }
                }
                if (bFind)
                {
                    break;
                }
            }

            return bFind;
        }
    }
}
