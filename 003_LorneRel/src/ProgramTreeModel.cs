/*
 * Serves McsProject programs to an Aga TreeViewAdv through ITreeModel. The empty path yields one
 * root named after the project. Its children are a PLC folder and an MC folder, and MC's children
 * are the program items in _childItems. AddNode, DeleteNode and the PLC methods change the items
 * and raise the model events with paths that GetPath builds from Parent links. AddNode and
 * AddPlcNode index _headerItems, which exists only after GetChildren has been asked for the root's
 * children. GetChildren returns an empty list for the PLC folder, so PLC items reach the view only
 * through the NodesInserted event from AddPlcNode.
 */
using Aga.Controls.Tree;
using MelveNor;
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;

namespace LorneRel
{
	/// <summary>
	/// Parent is the only link GetPath follows, so every item shown below the root needs it set.
	/// </summary>
	public abstract class ProgramTreeItem
	{
		private Image _icon;

		public Image Icon
		{
			get
			{
				return _icon;
			}

			set
			{
				_icon = value;
			}
		}

		public ProgramTreeItem Parent
		{
			get; set;
		}

		protected ProgramTreeItem()
		{

		}
	}

	/// <summary>
	/// TypeName holds the project name for the root and the "PLC" or "MC" text for the folders.
	/// </summary>
	public class ProgramTreeRootItem : ProgramTreeItem
    {
		public string TypeName
		{
			get; set;
		}

		public ProgramTreeRootItem(string name) : base()
		{
			this.TypeName = name;
		}
	}

	/// <summary>
	/// Holds values copied from the project. Size stays "byte" and Date stays empty until a
	/// matching program supplies them.
	/// </summary>
	public class ProgramTreePlcProgramItem : ProgramTreeItem
	{
		public int PlcProgNumber
		{
			get; set;
		}

		public string Comment
		{
			get; set;
		} = string.Empty;

		public string Date
		{
			get; set;
		} = string.Empty;

		public string Size
		{
			get; set;
		} = "byte";

		public ProgramTreePlcProgramItem() : base()
		{

		}
		
	}

	/// <summary>
	/// Identity is the program number: Equals and CompareTo both use ProgramNumber, so
	/// List.Contains, IndexOf and Sort match and order items by number.
	/// </summary>
	public class ProgramTreeProgramItem : ProgramTreeItem, IEquatable<ProgramTreeProgramItem>, IComparable<ProgramTreeProgramItem>
	{
		public McsProgram McsProgram;

		/// <summary>
		/// Returns -1 without a program. The setter discards its value, so the number always comes
		/// from McsProgram.
		/// </summary>
		public int ProgramNumber
		{
			get
			{
				if (this.McsProgram != null)
			    {
					return this.McsProgram.ProgNo;
				}

				return -1;
			}
			set
            {

			}
		}

		/// <summary>
		/// Reads and writes the wrapped McsProgram directly, so an edit is seen by every holder of
		/// that program object. It throws NullReferenceException when McsProgram is null.
		/// </summary>
		public string Comment
		{
			get
			{
				return this.McsProgram.Comment;
			}
			set
            {
				this.McsProgram.Comment = value;
			}
		}

		public string Unit
		{
			get; set;
		} = string.Empty;

		/// <summary>
		/// Size falls back to 0 and Date to null when there is no program.
		/// </summary>
		public int Size
		{
			get
			{
				return this.McsProgram?.FileSize ?? 0;
			}
		}

		public string Date
		{
			get
			{
				return this.McsProgram?.Date;
			}
		}

		public ProgramTreeProgramItem(McsProgram program) : base()
		{
			// This assignment has no effect because the setter discards the value. McsProgram must
			// be set before Comment, whose setter writes through to it.
			this.ProgramNumber = program.ProgNo;
			this.McsProgram = program;
			this.Comment = program.Comment;
		}

		/// <summary>
		/// Two items with the same number are equal even when they wrap different McsProgram
		/// objects; AddNode relies on this to find an existing entry.
		/// </summary>
		public bool Equals(ProgramTreeProgramItem otherItem)
		{
			if (otherItem.ProgramNumber != this.ProgramNumber)
			{
				return false;
			}

			return true;
		}

		public int CompareTo(ProgramTreeProgramItem otherItem)
		{
			return this.ProgramNumber - otherItem.ProgramNumber;
		}
	}

	public class ProgramTreeModel : ITreeModel
	{
		protected McsProject McsProject;
		public event EventHandler<TreeModelEventArgs> NodesChanged;
		public event EventHandler<TreeModelEventArgs> NodesInserted;
		public event EventHandler<TreeModelEventArgs> NodesRemoved;
		public event EventHandler<TreePathEventArgs> StructureChanged;
		
		/// <summary>
		/// Images come from Image\LorneRel under the current directory. They are loaded on first
		/// use and then cached.
		/// </summary>
		private string _imagePath = System.IO.Path.Combine(Environment.CurrentDirectory, "Image", "LorneRel");
		private string _folderImageName = @"Folder_16x16.png";
		private string _progImageName = @"Document_12x12.png";

		private Image _folderImage;
		private Image _progImage;

		/// <summary>
		/// Fixed folder instances. AddNode and AddPlcNode reach them through _headerItems indexed
		/// by TreeIndex, so the order GetChildren adds them in is what those indexes select.
		/// </summary>
		private ProgramTreeRootItem _plcRootItem = new ProgramTreeRootItem("PLC");
		private ProgramTreeRootItem _progRootItem = new ProgramTreeRootItem("MC");
		List<ProgramTreeItem> _headerItems;
		/// <summary>
		/// Stays null until the first AddNode, so GetChildren returns null for the MC folder before
		/// then.
		/// </summary>
		List<ProgramTreeProgramItem> _childItems;
		ProgramTreeItem _rootItem;
		ProgramTreePlcProgramItem[] _plcPrograms;

		public ProgramTreeModel(McsProject mcsProject)
		{
			this.McsProject = mcsProject;
		}

		/// <summary>
		/// Walks Parent links upward, pushing each item. Stack.ToArray returns the last pushed item
		/// first, so the path runs root first: an item under MC under the root gives [root, MC,
		/// item]. A null item gives the empty path.
		/// </summary>
		public TreePath GetPath(ProgramTreeItem item)
		{
			if (item == null)
			{
				return TreePath.Empty;
			}

			Stack<object> stack = new Stack<object>();
			while (item != null)
			{
				stack.Push(item);
				item = item.Parent;
			}
			return new TreePath(stack.ToArray());
		}

		private Image GetFolderImage()
        {
			if (_folderImage == null)
            {
				// Image.FromFile throws FileNotFoundException if the file is missing; a successful
				// load is kept for every later call.
				_folderImage = Image.FromFile(System.IO.Path.Combine(_imagePath, _folderImageName));
			}
			return _folderImage;
        }

		private Image GetProgImage()
        {
			if (_progImage == null)
            {
				_progImage = Image.FromFile(System.IO.Path.Combine(_imagePath, _progImageName));

			}
			return _progImage;

		}
		/// <summary>
		/// The empty path yields the single root, created once. The root yields the two folders, MC
		/// yields the shared _childItems list itself rather than a copy, and the PLC folder and
		/// leaf items get a new empty list.
		/// </summary>
		public IEnumerable GetChildren(TreePath treePath)
		{
			List<ProgramTreeItem> list = null;

			if (treePath.IsEmpty())
			{
				if (_rootItem == null)
				{
					_rootItem = new ProgramTreeRootItem(this.McsProject.ProjectName);
				}
				_rootItem.Icon = GetFolderImage();
				list = new List<ProgramTreeItem>();
				list.Add(_rootItem);
			}
			else
			{
				//요구한 항목이 root 하나면 root 아래에 있는 항목을 반환
				if (treePath.LastNode == _rootItem)
				{
					// The folder list is rebuilt if it is missing or does not hold exactly the two
					// folders.
					if (_headerItems == null || _headerItems.Count != 2)
                    {
						_headerItems = new List<ProgramTreeItem>();

						_plcRootItem.Parent = _rootItem;
						_progRootItem.Parent = _rootItem;

						_progRootItem.Icon = GetFolderImage();
						_plcRootItem.Icon = GetFolderImage();

						_headerItems.Add(_plcRootItem);
						_headerItems.Add(_progRootItem);
					}
					return _headerItems;
				}

				//요구한 항목이 Program이면 트리에 항목을 추가할 리스트를 반환
				else if (treePath.LastNode == _progRootItem)
				{
					return _childItems;
				}
				else
				{
					list = new List<ProgramTreeItem>();
				}
			}
			return list;
		}

		/// <summary>
		/// Only program items are leaves; the root and folders stay expandable even when empty.
		/// </summary>
		public bool IsLeaf(TreePath treePath)
		{
			bool isLeaf = false;
			if (treePath.LastNode is ProgramTreePlcProgramItem || treePath.LastNode is ProgramTreeProgramItem)
			{
				isLeaf = true;
			}

			return isLeaf;
		}

		public void AddNode(McsProgram program, McsProgramType programType)
		{
			if (_childItems == null)
			{
				_childItems = new List<ProgramTreeProgramItem>();
			}
			// A new wrapper is built on every call. Contains and IndexOf find an existing one by
			// number, and that stored entry keeps its object but takes the new McsProgram.
			ProgramTreeProgramItem newItem = new ProgramTreeProgramItem(program);
			
			newItem.Icon = GetProgImage();
			// Requires _headerItems, so this throws if the root has not been expanded yet.
			newItem.Parent = _headerItems[(int)TreeIndex.McProgramFolder];

			//만일 프로그램 리스트에 프로그램이 있으면
			if (_childItems.Count > 0 && _childItems.Contains(newItem) == true)
            {
				_childItems[_childItems.IndexOf(newItem)].McsProgram = program;
                //UI에 리프레쉬
                OnNodeChanged(newItem);
            }
			else
            {
				_childItems.Add(newItem);
				// Sorting before notifying makes the reported index the sorted position; adding 3
				// to [1,5] reports index 1.
				_childItems.Sort();
				OnNodeInserted(newItem);
			}
		}

		//Plc 프로그램 노드를 보여줌
		public void AddPlcNode()
		{
			// Returns without changes when there are no PLC files. Otherwise it replaces
			// _plcPrograms with one item per file, in file order.
			McsProject project = this.McsProject;

			if (project.SubProduct.PlcFiles == null)
			{
				return;
			}

			//PLC 최대 수
			_plcPrograms = new ProgramTreePlcProgramItem[project.SubProduct.PlcFiles.Length];
			
			//PLC 프로그램 수만크 iteration하여
			for(int i = 0; i < _plcPrograms.Length; i++)
            {
				_plcPrograms[i] = new ProgramTreePlcProgramItem();
				_plcPrograms[i].PlcProgNumber = project.SubProduct.PlcFiles[i].No;
				// ProgramList is indexed by program number and can hold null. In that case the
				// comment is empty; the item still goes under the PLC folder.
				McsProgram program = project.ProgramList[_plcPrograms[i].PlcProgNumber];
				_plcPrograms[i].Comment = program?.Comment ?? string.Empty;
				_plcPrograms[i].Parent = _headerItems[(int)TreeIndex.PlcProgramFolder];

				if (program != null)
				{
					// Without a program, Size stays "byte" and Date stays empty.
					_plcPrograms[i].Size = program.FileSize.ToString();
					_plcPrograms[i].Date = program.Date ?? string.Empty;
				}
			}

			OnPlcNodeInserted(_plcPrograms);
		}

		/// <summary>
		/// Requires AddPlcNode to have run, since it iterates _plcPrograms. Every item with the
		/// matching number is refreshed.
		/// </summary>
		public void UpdatePlcNode(int progNo)
        {
			foreach(var item in _plcPrograms)
            {
				if (item.PlcProgNumber == progNo)
                {
					OnNodeChanged(item);
                }
			}
        }

		public void DeleteNode(int number)
		{
			// Without a NodesRemoved subscriber nothing happens, because removal from the list
			// takes place inside OnNodeRemoved.
			if (this.NodesRemoved != null)
			{
                int i = 0;
				ProgramTreeProgramItem item;
				for (i = 0; i < _childItems.Count; ++i)
				{
					item = _childItems[i];
					if (item.ProgramNumber == number)
					{
						OnNodeRemoved(item);
					}
				}
			}
		}

		/// <summary>
		/// Stops at the first match; the comment is written through to the wrapped McsProgram.
		/// </summary>
		public void ChangeComment(int number, string comment)
		{
			ProgramTreeProgramItem item;
			for (int i = 0; i < _childItems.Count; ++i)
			{
				item = _childItems[i];
				if (item.ProgramNumber == number)
				{
					item.Comment = comment;
                    //UI에 리프레쉬
                    OnNodeChanged(item);
                    return;
				}
			}
		}

		/// <summary>
		/// Re-sorts by program number and signals a structure change for the MC folder's path so
		/// the view reloads its children.
		/// </summary>
		public void SortNode()
		{
			if (_childItems != null)
			{
				_childItems.Sort();
			}
			if (this.StructureChanged != null)
			{
				this.StructureChanged(this, new TreePathEventArgs(GetPath(_progRootItem)));
			}
		}

		public bool Contains(int number)
		{
			// False before any program has been added.
			if (_childItems == null)
			{
				return false;
			}
			foreach (ProgramTreeProgramItem item in _childItems)
			{
				if (item.ProgramNumber == number)
				{
                    return true;
                }
			}
			return false;
		}

		private void OnNodeInserted(ProgramTreeProgramItem item)
		{
			if (this.NodesInserted != null)
			{
				TreePath path = GetPath(item.Parent);
				this.NodesInserted(this, new TreeModelEventArgs(path, new int[] { _childItems.IndexOf(item) }, new object[] { item }));
			}
		}

		/// <summary>
		/// Reports indexes 0 to n-1 under the first item's parent, which treats the PLC folder as
		/// holding exactly these items.
		/// </summary>
		private void OnPlcNodeInserted(ProgramTreePlcProgramItem[] plcProgramItems)
		{
			if (this.NodesInserted != null && plcProgramItems != null && plcProgramItems.Length > 0)
			{
				TreePath path = GetPath(plcProgramItems[0].Parent);
                int[] indexArray = new int[plcProgramItems.Length];
                for (var i = 0; i < indexArray.Length; i++)
                {
                    indexArray[i] = i;
                }

				this.NodesInserted(this, new TreeModelEventArgs(path, indexArray, plcProgramItems));
			}
		}

		private void OnNodeRemoved(ProgramTreeProgramItem item)
		{
			if (this.NodesRemoved != null)
			{
				// The event is raised before removal so the index reported is the item's position
				// while it is still in the list.
				TreePath path = GetPath(item.Parent);
				this.NodesRemoved(this, new TreeModelEventArgs(path, new int[] { _childItems.IndexOf(item) }, new object[] { item }));
				_childItems.Remove(item);
			}
		}

		private void OnNodeChanged(ProgramTreeProgramItem item)
		{
			if (this.NodesChanged != null)
			{
				TreePath path = GetPath(item.Parent);
				this.NodesChanged(this, new TreeModelEventArgs(path, new int[] { _childItems.IndexOf(item) }, new object[] { item }));
			}
		}

        //PLC 프로그램 항목으로 노드 변경하기
        private void OnNodeChanged(ProgramTreePlcProgramItem item)
        {
            // Copies Date and Size from every PlcPrograms entry with the same number. The child
            // index reported is that entry's position in PlcPrograms.
            if (this.NodesChanged != null)
            {
                TreePath path = GetPath(item.Parent);
                for (int idx = 0; idx < McsProject.ProgramList.PlcPrograms.Count; idx++)
                {
                    if (item.PlcProgNumber == McsProject.ProgramList.PlcPrograms[idx].ProgNo)
                    {
                        item.Date = McsProject.ProgramList.PlcPrograms[idx].Date;
                        item.Size = McsProject.ProgramList.PlcPrograms[idx].FileSize.ToString();
                        this.NodesChanged(this, new TreeModelEventArgs(path, new int[] { idx }, new object[] { item }));
                    }
                }
            }
        }
	}
}
